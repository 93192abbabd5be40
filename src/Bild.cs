using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bildspel.HelperForms;
using Bildspel.Taxonomi;
using Microsoft.VisualBasic.FileIO;

namespace Bildspel
{
    /// <summary>
    /// The slideshow window. Each window keeps its own copy of the picture list and its own
    /// history of the pictures shown; FrmMsgBox.ShowHelp lists its keys.
    /// </summary>
    public class Bild : Form
    {
        private static readonly Random random = new Random();

        private readonly List<string> images;
        private readonly bool asScreensaver;
        /// <summary>
        /// The pictures shown, oldest first; historyPos is the one on screen.
        /// </summary>
        private readonly List<string> history = new List<string>();
        private int historyPos = -1;
        private int index = -1;
        private readonly Timer timer = new Timer();
        private bool paused;

        private Image image;
        private PropertyItem[] properties = new PropertyItem[0];
        private bool hasGps;
        private int zoomStep;
        private PointF pan;
        private Point dragStart;
        private bool fullscreen;
        private readonly List<PointF> measurePoints = new List<PointF>();
        /// <summary>
        /// The texts shown on the picture, read when first drawn and again after a change.
        /// </summary>
        private string shortInfo, ownInfo;
        /// <summary>
        /// Removed pictures with their bytes and places, newest last, for Ctrl + Z while the window
        /// is open.
        /// </summary>
        private readonly Stack<Tuple<string, byte[], int>> removed = new Stack<Tuple<string, byte[], int>>();

        /// <summary>
        /// The screensavers on the other screens that show this one's pictures at the same time.
        /// </summary>
        private readonly List<Bild> followers = new List<Bild>();

        /// <summary>
        /// The screensaver this one follows, which gets its keys; null when it follows none.
        /// </summary>
        private Bild leader;

        /// <summary>
        /// Random order as set, and always for screensavers on all screens that show different
        /// pictures.
        /// </summary>
        private bool RandomOrder { get { return Conf.showRandomOrder || (asScreensaver && Conf.screensaverOnAllScreens && Conf.showDifferentImagesOnDifferentScreens); } }

        internal string CurrentPath { get { return historyPos >= 0 ? history[historyPos] : ""; } }
        internal List<string> Images { get { return images; } }

        private Bild(List<string> images, string start, bool asScreensaver)
        {
            this.images = images == null ? new List<string>() : images.ToList();
            this.asScreensaver = asScreensaver;
            Text = "Bildspel";
            BackColor = Color.Black;
            DoubleBuffered = true;
            MouseWheel += Bild_MouseWheel;
            MouseDown += Bild_MouseDown;
            MouseUp += Bild_MouseUp;
            MouseDoubleClick += Bild_MouseDoubleClick;
            FormClosed += Bild_FormClosed;
            Resize += (s, e) => Invalidate();

            ContextMenu = new ContextMenu();
            ContextMenu.MenuItems.Add(new MenuItem("Öppna startfönster", (s, e) => new Form1(Left, Top).Show()));
            ContextMenu.MenuItems.Add(new MenuItem("Avsluta bildspel", (s, e) => Close()));

            fullscreen = Conf.fullscreen || asScreensaver;
            TopMost = asScreensaver;
            Load += (s, e) => SetFullscreen(fullscreen);

            timer.Interval = Conf.interval;
            timer.Tick += (s, e) => Next();

            int startIndex = this.images.IndexOf(start);
            if (startIndex < 0 && File.Exists(start))
            {
                this.images.Insert(0, start);
                startIndex = 0;
            }
            if (startIndex < 0 && this.images.Count > 0)
                startIndex = RandomOrder ? random.Next(this.images.Count) : 0;
            if (startIndex >= 0)
                ShowImage(startIndex);

            if (Conf.beginCarouselAutomatically || asScreensaver)
                timer.Start();
            else
                paused = true;
        }

        #region CreateBild

        /// <summary>
        /// A picture (the slideshow starts at it and shows the pictures of its folder) or a folder.
        /// </summary>
        internal static Bild CreateBild(string path)
        {
            return CreateBild(path, false, false);
        }

        /// <summary>
        /// A picture or a folder. With continuing, the show starts at the picture and takes the
        /// default folder when the picture lies below it and subfolders are shown.
        /// </summary>
        internal static Bild CreateBild(string path, bool asScreensaver, bool continuing)
        {
            string dir = path;
            if (File.Exists(path))
            {
                dir = Path.GetDirectoryName(path);
                if (continuing && Conf.showFromSubFolders && !string.IsNullOrEmpty(Conf.directory) && dir.Contains(Conf.directory))
                    dir = Conf.directory;
            }
            return new Bild(RT.GetAllImages(dir, true), path, asScreensaver);
        }

        /// <summary>
        /// As above, with the window placed on the screen that holds x, y.
        /// </summary>
        internal static Bild CreateBild(string dir, bool asScreensaver, bool continuing, int x, int y)
        {
            Bild b = CreateBild(dir, asScreensaver, continuing);
            b.Place(x, y);
            return b;
        }

        /// <summary>
        /// The pictures that Form1 has just put in Form1.images.
        /// </summary>
        internal static Bild CreateBild(bool asScreensaver)
        {
            return new Bild(Form1.images, "", asScreensaver);
        }

        /// <summary>
        /// A given list, started at start ("" for the first, or a random one). left and top -1 mean
        /// no position.
        /// </summary>
        internal static Bild CreateBild(List<string> images, string start, int left, int top, bool asScreensaver)
        {
            Bild b = new Bild(images, start, asScreensaver);
            if (left != -1 && top != -1)
                b.Place(left, top);
            return b;
        }

        private void Place(int x, int y)
        {
            StartPosition = FormStartPosition.Manual;
            SetDesktopLocation(x, y);
        }

        /// <summary>
        /// The screensaver on another screen stops its own changes, shows this one's pictures and
        /// hands its keys to this one.
        /// </summary>
        internal void ShowAlsoOn(Bild other)
        {
            other.timer.Stop();
            followers.Add(other);
            other.leader = this;
            other.ShowImage(other.images.IndexOf(CurrentPath));
        }

        #endregion

        #region Bildbyte

        /// <summary>
        /// Shows the picture at the list's index as a new step in the history.
        /// </summary>
        private void ShowImage(int i)
        {
            if (images.Count == 0)
                return;
            index = (i % images.Count + images.Count) % images.Count;
            history.Add(images[index]);
            historyPos = history.Count - 1;
            LoadImage();
        }

        /// <summary>
        /// Loads a copy of the picture and its EXIF items, so the file stays free to move or
        /// delete, and records it as the last picture shown.
        /// </summary>
        private void LoadImage()
        {
            string path = CurrentPath;
            index = images.IndexOf(path);
            image?.Dispose();
            image = null;
            properties = new PropertyItem[0];
            try
            {
                using (Image fromFile = Image.FromFile(path))
                {
                    properties = Metadata.ToMachineOrder(path, fromFile.PropertyItems);
                    image = new Bitmap(fromFile);
                }
            }
            catch (Exception ex)
            {
                RT.Log("Kunde inte visa " + path + ": " + ex.Message);
            }
            hasGps = GetGps(out double _, out double _);
            if (!Conf.rememberZoom)
                zoomStep = 0;
            if (!Conf.rememberPanorering)
                pan = PointF.Empty;
            measurePoints.Clear();
            shortInfo = ownInfo = null;
            Text = "Bildspel - " + Path.GetFileName(path);
            Conf.lastShownImage = path;
            Conf.WriteLastImage(path);
            foreach (Bild b in followers)
                b.ShowImage(b.images.IndexOf(path));
            Invalidate();
        }

        /// <summary>
        /// Forward in the history, or a new picture: the next one, or a random one in random order.
        /// The settings "Hoppa över visade bilder" take a new picture even inside the history.
        /// </summary>
        internal void Next()
        {
            if (images.Count == 0)
                return;
            bool skipHistory = Conf.getNewImageWhenForwardInHistory || (Conf.getNewImageWhenForwardInHistory_OnlyRandom && RandomOrder);
            if (historyPos < history.Count - 1 && !skipHistory)
            {
                historyPos++;
                LoadImage();
            }
            else
                ShowImage(RandomOrder ? random.Next(images.Count) : index + 1);
        }

        /// <summary>
        /// Back through the pictures shown; before the first of them, the previous picture of the
        /// list unless the order is random.
        /// </summary>
        internal void Previous()
        {
            if (historyPos > 0)
            {
                historyPos--;
                LoadImage();
            }
            else if (!RandomOrder && images.Count > 0)
            {
                history.Insert(0, images[((index - 1) % images.Count + images.Count) % images.Count]);
                historyPos = 0;
                LoadImage();
            }
        }

        private void Pause(bool pause)
        {
            paused = pause;
            if (paused)
                timer.Stop();
            else
                timer.Start();
        }

        /// <summary>
        /// Pauses the automatic change when another window or program opens, as the setting says.
        /// </summary>
        private void PauseForOther()
        {
            if (Conf.pauseWhileOpeningSmthElse)
                Pause(true);
        }

        #endregion

        #region Tangenter

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return (leader ?? this).HandleKey(keyData) || base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The keys of the help window (FrmMsgBox.ShowHelp). Returns whether the key was used.
        /// </summary>
        internal bool HandleKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            Keys mod = keyData & Keys.Modifiers;
            string path = CurrentPath;
            switch (key)
            {
                case Keys.Escape: Close(); break;
                case Keys.Space: Pause(!paused); break;
                case Keys.Right:
                case Keys.Left:
                    bool right = key == Keys.Right;
                    if (mod == Keys.Shift) ShowImage(right ? images.Count - 1 : 0);
                    else if (mod == Keys.Control) Pan(right ? -1 : 1, 0);
                    else if (mod == Keys.Alt) Rotate(right ? RotateFlipType.Rotate90FlipNone : RotateFlipType.Rotate270FlipNone);
                    else if (right) Next();
                    else Previous();
                    break;
                case Keys.Up:
                case Keys.Down:
                    bool up = key == Keys.Up;
                    if (mod == Keys.Control) Pan(0, up ? 1 : -1);
                    else if (mod == Keys.Alt) ChangeInterval(up ? Conf.intervalChangeSize : -Conf.intervalChangeSize);
                    else if (!RandomOrder) ShowImage(index + (up ? Conf.nrOfImagesInBigSkip : -Conf.nrOfImagesInBigSkip));
                    break;
                case Keys.Add:
                case Keys.Oemplus: Zoom(zoomStep + 1, null); break;
                case Keys.Subtract:
                case Keys.OemMinus: Zoom(zoomStep - 1, null); break;
                case Keys.D1:
                case Keys.NumPad1: Zoom(Conf.zoomStepCount, null); break;
                case Keys.D0:
                case Keys.NumPad0: Zoom(0, null); break;
                case Keys.C:
                    if (mod == Keys.Control) { if (image != null) Clipboard.SetImage(image); }
                    else if (mod == (Keys.Control | Keys.Shift)) CopyWithInfo(path);
                    else { pan = PointF.Empty; Invalidate(); }
                    break;
                case Keys.F:
                    if (mod == Keys.Control) { PauseForOther(); RT.OpenSearch(Left, Top); }
                    else SetFullscreen(!fullscreen);
                    break;
                case Keys.H: PauseForOther(); FrmMsgBox.ShowHelp(); break;
                case Keys.I:
                    if (mod == Keys.Control) Conf.showInfoOnBild = !Conf.showInfoOnBild;
                    else { PauseForOther(); new FrmImageInfo().Show(path); }
                    Invalidate();
                    break;
                case Keys.B:
                    if (mod == Keys.Control) EditOwnInfo(path);
                    else if (mod == (Keys.Control | Keys.Shift)) CopyOwnInfo(path);
                    else Conf.showUserInfoOnImage = !Conf.showUserInfoOnImage;
                    Invalidate();
                    break;
                case Keys.R: if (mod == Keys.Control) Rename(path); break;
                case Keys.Delete: Remove(path); break;
                case Keys.Z: if (mod == Keys.Control) Restore(); break;
                case Keys.E: PauseForOther(); WinInteractions.OpenInExplorer(path); break;
                case Keys.P: PauseForOther(); Process.Start("mspaint.exe", "\"" + path + "\""); break;
                case Keys.A:
                case Keys.V:
                    PauseForOther();
                    if (key == Keys.A && mod != Keys.Shift)
                        RT.Open("https://artfakta.se/sok-med-bild");
                    else
                    {
                        string taxonId = Art.GetTaxonId(path, WinInteractions.GetFotodatum(path), out string vetenskapligtNamn, out string _);
                        if (key == Keys.A) RT.OpenInArtfakta(taxonId); else RT.OpenInVilkenArt(vetenskapligtNamn);
                    }
                    break;
                case Keys.M: OpenMap(); break;
                default: return false;
            }
            return true;
        }

        private void ChangeInterval(int change)
        {
            if (Conf.interval + change <= 0)
                return;
            Conf.interval += change;
            timer.Interval = Conf.interval;
        }

        private void SetFullscreen(bool on)
        {
            fullscreen = on;
            Screen screen = Screen.FromPoint(Location);
            FormBorderStyle = on ? FormBorderStyle.None : FormBorderStyle.Sizable;
            Bounds = on ? screen.Bounds : Rectangle.Inflate(screen.WorkingArea, -screen.WorkingArea.Width / 10, -screen.WorkingArea.Height / 10);
        }

        #endregion

        #region Zoom och panorering

        private RectangleF GetImageRect()
        {
            float fit = Math.Min(ClientSize.Width / (float)image.Width, ClientSize.Height / (float)image.Height);
            float scale = fit * (1 + Conf.maxZoomPercent / 100f * zoomStep / Math.Max(1, Conf.zoomStepCount));
            float w = image.Width * scale, h = image.Height * scale;
            return new RectangleF((ClientSize.Width - w) / 2 + pan.X, (ClientSize.Height - h) / 2 + pan.Y, w, h);
        }

        /// <summary>
        /// Zooms to the step; with a point (the mouse) that point of the picture stays put.
        /// </summary>
        private void Zoom(int step, Point? toward)
        {
            if (image == null)
                return;
            step = Math.Max(0, Math.Min(Conf.zoomStepCount, step));
            RectangleF before = GetImageRect();
            zoomStep = step;
            if (toward != null)
            {
                RectangleF after = GetImageRect();
                float ratio = after.Width / before.Width;
                PointF c = new PointF(ClientSize.Width / 2f, ClientSize.Height / 2f);
                pan = new PointF(toward.Value.X - c.X - (toward.Value.X - c.X - pan.X) * ratio, toward.Value.Y - c.Y - (toward.Value.Y - c.Y - pan.Y) * ratio);
            }
            ClampPan();
            Invalidate();
        }

        /// <summary>
        /// One of Conf.antalPanoreringssteg steps from the middle toward an edge of the picture.
        /// </summary>
        private void Pan(int dx, int dy)
        {
            if (image == null)
                return;
            RectangleF r = GetImageRect();
            int steps = Math.Max(1, Conf.antalPanoreringssteg);
            pan.X += dx * Math.Max(0, (r.Width - ClientSize.Width) / 2) / steps;
            pan.Y += dy * Math.Max(0, (r.Height - ClientSize.Height) / 2) / steps;
            ClampPan();
            Invalidate();
        }

        private void ClampPan()
        {
            RectangleF r = GetImageRect();
            float maxX = Math.Max(0, (r.Width - ClientSize.Width) / 2), maxY = Math.Max(0, (r.Height - ClientSize.Height) / 2);
            pan = new PointF(Math.Max(-maxX, Math.Min(maxX, pan.X)), Math.Max(-maxY, Math.Min(maxY, pan.Y)));
        }

        private void Rotate(RotateFlipType rotation)
        {
            if (image == null)
                return;
            image.RotateFlip(rotation);
            measurePoints.Clear();
            ClampPan();
            Invalidate();
        }

        #endregion

        #region Mus

        private void Bild_MouseWheel(object sender, MouseEventArgs e)
        {
            Zoom(zoomStep + Math.Sign(e.Delta), Conf.zoomTowardsMouse ? e.Location : (Point?)null);
        }

        private void Bild_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.XButton1)
                Previous();
            else if (e.Button == MouseButtons.XButton2)
                Next();
            else if (e.Button == MouseButtons.Left)
                dragStart = e.Location;
        }

        /// <summary>
        /// Ctrl + click sets a measuring point, Shift + click removes them; a plain drag moves the
        /// picture when the button is let go.
        /// </summary>
        private void Bild_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || image == null)
                return;
            if (ModifierKeys == Keys.Control)
            {
                RectangleF r = GetImageRect();
                measurePoints.Add(new PointF((e.X - r.X) * image.Width / r.Width, (e.Y - r.Y) * image.Height / r.Height));
            }
            else if (ModifierKeys == Keys.Shift)
                measurePoints.Clear();
            else
            {
                pan.X += e.X - dragStart.X;
                pan.Y += e.Y - dragStart.Y;
                ClampPan();
            }
            Invalidate();
        }

        private void Bild_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            PauseForOther();
            WinInteractions.OpenInExplorer(CurrentPath);
        }

        #endregion

        #region Ritning

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (image == null)
                return;
            Graphics g = e.Graphics;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            RectangleF r = GetImageRect();
            g.DrawImage(image, r);

            if (measurePoints.Count > 0)
            {
                PointF[] points = measurePoints.Select(p => new PointF(r.X + p.X * r.Width / image.Width, r.Y + p.Y * r.Height / image.Height)).ToArray();
                foreach (PointF p in points)
                    g.FillEllipse(Brushes.Red, p.X - 4, p.Y - 4, 8, 8);
                if (points.Length > 1)
                {
                    g.DrawLines(Pens.Red, points);
                    DrawText(g, MeasuredDistance().ToString("0") + " px", points.Last(), ContentAlignment.TopLeft);
                }
            }

            if (hasGps)
                g.DrawImage(Properties.Resources.kompassros_100, ClientSize.Width - 110, 10, 100, 100);

            string path = CurrentPath;
            if (Conf.showInfoOnBild)
            {
                if (shortInfo == null)
                    shortInfo = string.Join("\n", FrmImageInfo.GetShortInfo(path).Select(p => p[0] + ": " + p[1]));
                DrawText(g, shortInfo, new PointF(10, 10), ContentAlignment.TopLeft);
            }
            if (Conf.showUserInfoOnImage)
            {
                if (ownInfo == null)
                {
                    WinInteractions.GetBilddata(path, WinInteractions.GetFotodatum(path), out string motiv, out string plats, out string[] beskrivning);
                    ownInfo = string.Join("\n", new[] { motiv, plats }.Concat(beskrivning).Where(s => !string.IsNullOrWhiteSpace(s)));
                }
                if (ownInfo != "")
                    DrawText(g, ownInfo, new PointF(ClientSize.Width / 2f, ClientSize.Height - 10), ContentAlignment.BottomCenter);
            }
        }

        /// <summary>
        /// The length of the line through the measuring points, in the picture's pixels.
        /// </summary>
        internal double MeasuredDistance()
        {
            double sum = 0;
            for (int i = 1; i < measurePoints.Count; i++)
                sum += Math.Sqrt(Math.Pow(measurePoints[i].X - measurePoints[i - 1].X, 2) + Math.Pow(measurePoints[i].Y - measurePoints[i - 1].Y, 2));
            return sum;
        }

        private void DrawText(Graphics g, string text, PointF at, ContentAlignment align)
        {
            SizeF size = g.MeasureString(text, Font);
            float x = align == ContentAlignment.BottomCenter ? at.X - size.Width / 2 : at.X;
            float y = align == ContentAlignment.BottomCenter ? at.Y - size.Height : at.Y;
            using (Brush background = new SolidBrush(Color.FromArgb(160, Color.Black)))
                g.FillRectangle(background, x - 4, y - 4, size.Width + 8, size.Height + 8);
            g.DrawString(text, Font, Brushes.White, x, y);
        }

        #endregion

        #region Bildens info och fil

        /// <summary>
        /// The picture's GPS position from its EXIF items: latitude (2) and longitude (4) with
        /// their N/S (1) and E/W (3) references.
        /// </summary>
        internal bool GetGps(out double latitude, out double longitude)
        {
            latitude = longitude = 0;
            PropertyItem[] gps = new[] { 1, 2, 3, 4 }.Select(id => properties.FirstOrDefault(p => p.Id == id)).ToArray();
            if (gps.Contains(null) || !double.TryParse(Metadata.GetGPS(gps[1]), out latitude) || !double.TryParse(Metadata.GetGPS(gps[3]), out longitude))
                return false;
            if (Metadata.GetData(gps[0]).Trim() == "S")
                latitude = -latitude;
            if (Metadata.GetData(gps[2]).Trim() == "W")
                longitude = -longitude;
            return true;
        }

        private void OpenMap()
        {
            if (!GetGps(out double latitude, out double longitude))
                return;
            PauseForOther();
            RT.Open("https://www.google.com/maps?q=" + latitude.ToString(CultureInfo.InvariantCulture) + "," + longitude.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Stores info unless it is all empty (a copy then leaves what the key already has); tied
        /// to the name, the name + date entry is removed so that the name's info shows.
        /// </summary>
        private static void StoreInfo(string file, string datum, bool tieToName, string motiv, string plats, string[] beskrivning, bool keepEmpty)
        {
            if (!keepEmpty && motiv == "" && plats == "" && string.Join("", beskrivning ?? new string[0]).Trim() == "")
                return;
            if (tieToName && datum != "")
                WinInteractions.DeleteBilddata(file, datum);
            WinInteractions.SetBilddata(file, tieToName ? "" : datum, motiv, plats, beskrivning);
        }

        /// <summary>
        /// The "Egen bildinfo" window: Motiv, Plats, Beskrivning and "Knyt till bildnamn".
        /// </summary>
        private void EditOwnInfo(string path)
        {
            PauseForOther();
            string datum = WinInteractions.GetFotodatum(path);
            WinInteractions.GetBilddata(path, datum, out string motiv, out string plats, out string[] beskrivning);
            using (Form f = new Form() { Text = "Egen bildinfo", ClientSize = new Size(330, 230), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, TopMost = TopMost })
            {
                TextBox tbMotiv = new TextBox() { Name = "tbMotiv", Text = motiv, Left = 100, Top = 10, Width = 220 };
                TextBox tbPlats = new TextBox() { Name = "tbPlats", Text = plats, Left = 100, Top = 40, Width = 220 };
                TextBox tbBeskrivning = new TextBox() { Name = "tbBeskrivning", Lines = beskrivning, Left = 100, Top = 70, Width = 220, Height = 90, Multiline = true, ScrollBars = ScrollBars.Vertical };
                CheckBox cbTieToName = new CheckBox() { Name = "cbTieToName", Text = "Knyt till bildnamn", Left = 100, Top = 165, Width = 220 };
                Button btnSave = new Button() { Text = "Spara", Left = 160, Top = 195, DialogResult = DialogResult.OK };
                Button btnCancel = new Button() { Text = "Avbryt", Left = 245, Top = 195, DialogResult = DialogResult.Cancel };
                f.Controls.AddRange(new Control[] { new Label() { Text = "Motiv", Left = 10, Top = 13, AutoSize = true }, new Label() { Text = "Plats", Left = 10, Top = 43, AutoSize = true }, new Label() { Text = "Beskrivning", Left = 10, Top = 73, AutoSize = true }, tbMotiv, tbPlats, tbBeskrivning, cbTieToName, btnSave, btnCancel });
                f.AcceptButton = btnSave;
                f.CancelButton = btnCancel;
                if (f.ShowDialog(this) == DialogResult.OK)
                    StoreInfo(path, datum, cbTieToName.Checked, tbMotiv.Text, tbPlats.Text, tbBeskrivning.Lines, true);
                ownInfo = null;
            }
        }

        /// <summary>
        /// Copies the picture's own info to the picture chosen in FrmCopyWithInfo.
        /// </summary>
        private void CopyOwnInfo(string path)
        {
            PauseForOther();
            if (FrmCopyWithInfo.ShowDialog(path, WinInteractions.GetFotodatum(path), out string newFile, out string motiv, out string plats, out string[] beskrivning, out bool tieToName, true, Left + 50, Top + 50) == DialogResult.OK)
                StoreInfo(newFile, WinInteractions.GetFotodatum(newFile), tieToName, motiv, plats, beskrivning, false);
        }

        /// <summary>
        /// Copies the picture, with a lower-case extension, and stores the info for the copy.
        /// </summary>
        private void CopyWithInfo(string path)
        {
            PauseForOther();
            string datum = WinInteractions.GetFotodatum(path);
            if (FrmCopyWithInfo.ShowDialog(path, datum, out string newFile, out string motiv, out string plats, out string[] beskrivning, out bool tieToName, false, Left + 50, Top + 50) != DialogResult.OK)
                return;
            newFile = Path.ChangeExtension(newFile, Path.GetExtension(newFile).ToLower());
            try
            {
                File.Copy(path, newFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Kunde inte kopiera bilden.\n" + ex.Message);
                return;
            }
            StoreInfo(newFile, datum, tieToName, motiv, plats, beskrivning, false);
        }

        /// <summary>
        /// Renames the picture in its folder; its own info, for the name and for each date, moves
        /// with it.
        /// </summary>
        private void Rename(string path)
        {
            PauseForOther();
            string name = Microsoft.VisualBasic.Interaction.InputBox("Nytt namn:", "Byt namn", Path.GetFileName(path));
            if (name == "" || name == Path.GetFileName(path))
                return;
            string newPath = Path.Combine(Path.GetDirectoryName(path), name);
            try
            {
                File.Move(path, newPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Kunde inte byta namn.\n" + ex.Message);
                return;
            }
            foreach (WinInteractions.Registerdata r in WinInteractions.GetRegInfo().Where(r => string.Equals(r.Key_Namn, Path.GetFileName(path), StringComparison.OrdinalIgnoreCase)))
            {
                WinInteractions.SetBilddata(newPath, r.Key_Datum, r.Motiv, r.Plats, r.Besk.Split('\n'));
                WinInteractions.DeleteBilddata(path, r.Key_Datum);
            }
            ReplacePath(path, newPath);
            LoadImage();
        }

        private void ReplacePath(string oldPath, string newPath)
        {
            for (int i = 0; i < images.Count; i++)
                if (images[i] == oldPath) images[i] = newPath;
            for (int i = 0; i < history.Count; i++)
                if (history[i] == oldPath) history[i] = newPath;
        }

        /// <summary>
        /// Removes the picture to the recycle bin and from the show, keeping its bytes for Ctrl + Z.
        /// </summary>
        private void Remove(string path)
        {
            if (!File.Exists(path))
                return;
            int place = images.IndexOf(path);
            removed.Push(Tuple.Create(path, File.ReadAllBytes(path), place));
            image?.Dispose();
            image = null;
            FileSystem.DeleteFile(path, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
            images.RemoveAll(p => p == path);
            history.RemoveAll(p => p == path);
            historyPos = images.Count == 0 ? -1 : history.Count - 1;
            if (images.Count == 0)
                Invalidate();
            else
                ShowImage(place);
        }

        /// <summary>
        /// Puts the last removed picture back, in its place in the list, and shows it.
        /// </summary>
        private void Restore()
        {
            if (removed.Count == 0)
                return;
            Tuple<string, byte[], int> r = removed.Pop();
            File.WriteAllBytes(r.Item1, r.Item2);
            images.Insert(Math.Max(0, Math.Min(r.Item3, images.Count)), r.Item1);
            ShowImage(images.IndexOf(r.Item1));
        }

        #endregion

        private void Bild_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer.Stop();
            timer.Dispose();
            image?.Dispose();
            image = null;
            if (asScreensaver)
                Form1.RaiseScreensaverClosed();
        }
    }
}
