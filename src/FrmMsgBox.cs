/*
 * Shows text in a non-modal window as side-by-side columns, each column a single multi-line label
 * in its own auto-sizing panel. The constructor is private, so windows are made only by the static
 * ShowMsg overloads and ShowHelp, which run Init to lay out the columns and then Show. Plain
 * strings are wrapped into a one-row, one-column list so every overload shares the same layout
 * code. Rows line up across columns because every column receives exactly one line per row. The OK
 * button and Escape close the window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Bildspel
{
    public partial class FrmMsgBox : Form
    {
        /// <summary>
        /// Private, so callers cannot skip Init; the static methods always call it before Show.
        /// </summary>
        private FrmMsgBox()
        {

            InitializeComponent();
        }

        /// <summary>
        /// Wraps the string as one row with one column; with no title given the caption stays the
        /// designer's.
        /// </summary>
        private void Init(string msg)
        {
            var msgs = new List<string[]>();
            msgs.Add(new string[] { msg });
            Init(msgs);
        }
        private void Init(string msg, string windowtitle)
        {
            var msgs = new List<string[]>();
            msgs.Add(new string[] { msg });
            Init(msgs, windowtitle);
        }

        /// <summary>
        /// Marks every key release as handled.
        /// </summary>
        private void FrmMsgBox_KeyUp(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// msgs is a list of rows, each an array with one entry per column. The first row sets the
        /// column count, so every row needs at least that many entries or indexing throws, and an
        /// empty list throws at msgs[0]. An empty title keeps the current caption.
        /// </summary>
        private void Init(List<string[]> msgs, string windowtitle = "")
        {
            this.KeyUp += new KeyEventHandler(FrmMsgBox_KeyUp);
            if (windowtitle != "")
                this.Text = windowtitle;
            var nrOfCols = msgs[0].Length;
            // skapa en panel per kolumn
            var cols = new List<Panel>();
            // Each column panel holds one label named lbl1, lbl2 and so on, which is looked up
            // again by that name below.
            for (int i = 0; i < nrOfCols; i++)
            {
                cols.Add(new Panel() { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Top = 10 });
                var l = new Label() { Top = 10, Left = 10, Name = "lbl" + (i + 1).ToString() };
                l.AutoSize = true;
                cols[cols.Count - 1].Controls.Add(l);
            }
            string s = "";
            // loopa igenom varje kolumnmeddelande (kolumn par rad)
            for (int j = 0; j < cols.Count; j++)
            {
                // loopa igenom varje rad/meddelande
                for (int i = 0; i < msgs.Count; i++)
                {
                    // Each row adds one line to the column, with tabs widened to four spaces;
                    // because every column gets one line per row, the lines of all columns line up
                    // as rows.
                    s += msgs[i][j].Replace("\t", "    ") + "\n";
                }
                // fixa labelobjektet - ett uppmätningsbar etikett som anpassar rutans storlek till texten.
                var line = cols[j].Controls.Find("lbl" + (j + 1).ToString(), true)[0] as Label;
                line.Text = s;
                cols[j].Controls.Find("lbl" + (j + 1).ToString(), true)[0] = line;
                // Reset so the next column starts from an empty string.
                s = "";

                // ställ rutans storlek så att den passar Texten + marginaler
                cols[j].Width = line.Width + line.Margin.Left * 2+20;
                // The column's width was set just above to label width plus twice its left margin
                // plus 20, so with the default 3-pixel margin a 200-pixel label gives 226. The
                // first column sits at 10, and each later one starts at the previous column's
                // Right plus twice its own right margin.
                if (j != 0) // de efterföljande kolumnerna skall ha en viss vänstermarginal
                {
                    cols[j].Left = cols[j - 1].Right + cols[j].Margin.Right * 2;
                }
                else cols[j].Left = 10;
                // Sätt rutan synlig för omvärlden
                panel1.Controls.Add(cols[j]);
            }

            int minimumWidth = 0;
            // Width follows the last column's right edge so all columns fit; 55 is added when
            // MinimumSize is set.
            minimumWidth = cols[cols.Count - 1].Right;
            // Height follows the first column only, plus 100, capped at 500: a column ending at
            // 300 with a 3-pixel margin gives 403, one ending at 700 gives 500, and panel1 scrolls
            // the rest.
            int minimumHeight = cols[0].Bottom + cols[0].Margin.Bottom + 100;
            if (minimumHeight > 500) minimumHeight = 500;

            // ställ formens minstastorlek
            MinimumSize = new Size(minimumWidth + 55, minimumHeight);
            // The window opens at its minimum size.
            Size = MinimumSize;

            //fixa okknappen
            btnOk.Text = "OK";
            // Handlers are attached in Init, which runs once per window.
            btnOk.Click += new EventHandler(BtnOk_Click);
            this.KeyDown += new KeyEventHandler(FrmMsgBox_KeyDown);
            // Only direct children, panel1 and the button, get the handler; the column panels and
            // labels inside panel1 do not.
            foreach (Control item in this.Controls)
            {
                item.KeyDown += new KeyEventHandler(FrmMsgBox_KeyDown);
            }

            
        }

        private void FrmMsgBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes; every key press is marked handled and suppressed so no KeyPress
            // follows it.
            if (e.KeyCode ==Keys.Escape) Close();
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Show message with one columns
        /// </summary>
        /// <param name="msg">string of message to show</param>
        public static void ShowMsg(string msg)
        {
            // Show is non-modal, so the call returns while the window stays open.
            var frm = new FrmMsgBox();
            frm.Init(msg);
            frm.Show();
        }
        /// <summary>
        /// Show message with one column with own caption for window
        /// </summary>
        /// <param name="msg">string of message to show</param>
        /// <param name="windowTitle">string of caption of window</param>
        public static void ShowMsg(string msg, string windowTitle)
        {
            // Non-modal like the other overloads; the title replaces the designer caption.
            var frm = new FrmMsgBox();
            frm.Init(msg, windowTitle);
            frm.Show();
        }
        /// <summary>
        /// Show message string[nrofcols][nrofrows] with own caption for window
        /// </summary>
        /// <param name="msgs">string[nrofcols][nrofrows]</param>
        /// <param name="windowTitle">string of window title</param>
        public static void ShowMsg(List<string[]> msgs, string windowTitle)
        {
            // Each list entry is one row and each array index one column, so every row must have
            // at least as many entries as the first.
            var frm = new FrmMsgBox();
            frm.Init(msgs, windowTitle);
            frm.Show();
        }

        /// <summary>
        /// Five columns: shortcut, description, a "|" divider column, then a second shortcut and
        /// description.
        /// </summary>
        internal static void ShowHelp()
        {
            var msgs = new List<string[]>();
            msgs.Add(new string[] { "Escape", "Stäng bildspelsfönstret.", "|", "+", "Zooma in." });
            msgs.Add(new string[] { "Mellanslag", "Pausa/starta bildspel.", "|", "-", "Zooma ut." });
            msgs.Add(new string[] { "Delete", "Ta bort bild.", "|", "1", "Max inzoomat." });
            // Empty strings still add a line, keeping each row at five entries so the rows below
            // stay aligned across columns.
            msgs.Add(new string[] { "", "", "|", "0", "Ingen zoom." });
            msgs.Add(new string[] { "Pil höger", "Nästa bild.", "|", "", "" });
            msgs.Add(new string[] { "Ctrl + Pil höger", "Panorera höger.", "|", "A", "Öppna Artfaktas bildsök." });
            msgs.Add(new string[] { "Alt + Pil höger", "Rotera medurs (sparas ej).", "|", "Shift + A", "Om aktuell bild är knuten till en art, öppna den på Artfakta." });
            msgs.Add(new string[] { "Pil vänster", "Föregående bild", "|", "B", "Toggla visning av egen bildinformation." });
            msgs.Add(new string[] { "Ctrl + Pil vänster", "Panorera vänster.", "|", "Ctrl + B", "Ändra/lägg till egen bildinformation." });
            msgs.Add(new string[] { "Alt + Pil vänster", "Rotera moturs (sparas ej).", "|", "Ctrl + Shift + B", "Kopiera bildinformation till annan bild." });
            msgs.Add(new string[] { "Pil upp", "Hoppa tio bilder framåt.", "|", "C", "Centrera bild." });
            msgs.Add(new string[] { "Ctrl + Pil upp", "Panorera upp.", "|", "Ctrl + C", "Kopiera bild till klippbord." });
            msgs.Add(new string[] { "Alt + Pil upp", "Öka tid mellan automatiska bildbyten.", "|", "Ctrl + Shift + C", "Kopiera aktuell bild, inklusive bildinfo." });
            msgs.Add(new string[] { "Pil ned", "Hoppa tio bilder bakåt.", "|", "E", "Öppna i utforskaren." });
            msgs.Add(new string[] { "Ctrl + Pil ned", "Panorera nedåt.", "|", "F", "Toggla fullskärm." });
            msgs.Add(new string[] { "Alt + Pil ned", "Minska tiden mellan automatiska bildbyten.", "|", "Ctrl + F", "Sök" });
            msgs.Add(new string[] { "", "", "|", "H", "Visa hjälp (detta fönster)." });
            msgs.Add(new string[] { "", "", "|", "I", "Visa metadata." });
            msgs.Add(new string[] { "", "", "|", "M", "Öppna GPS-koordinater (om sådana finns) på karta." });
            msgs.Add(new string[] { "Dubbelklick", "Öppna i utforskaren.", "|", "Ctrl + I", "Visa metadata i bild." });
            msgs.Add(new string[] { "Ctrl + klick", "Sätt ut mätpunkt.", "|", "P", "Öppna i Paint." });
            msgs.Add(new string[] { "Shift + klick", "Ta bort mätpunkt", "|", "Ctrl + R", "Byt namn på bild." });
            msgs.Add(new string[] { "", "", "|", "Ctrl + Z", "Återta borttagen bild." });
            msgs.Add(new string[] { "", "", "|", "", "" });

            FrmMsgBox.ShowMsg(msgs, "Hjälp");
        }
    }
}
