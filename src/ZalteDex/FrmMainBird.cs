/*
 * Main window with a Span tab and an Arter tab whose tree shows the category hierarchy. The
 * constructor runs three steps in a fixed order: InitializeComponent creates the tree view,
 * TestInit fills the lists with sample categories, species, places and occasions, and Init turns
 * the categories into tree nodes. Only categories reach the tree; the other lists are filled but
 * not shown.
 */
using System;
using System.Linq;

namespace Bildspel.ZalteDex
{
    public class FrmMainBird : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpScout;
        private System.Windows.Forms.TabPage tpSpecies;
        private System.Windows.Forms.TreeView tvSpecies;
        /// <summary>
        /// Each category points to its parent through Over, with 0 marking a top-level category.
        /// </summary>
        private System.Collections.Generic.List<Category> categories = new System.Collections.Generic.List<Category>();
        private System.Collections.Generic.List<Species> species = new System.Collections.Generic.List<Species>();
        private System.Collections.Generic.List<string> locations = new System.Collections.Generic.List<string>();
        private System.Collections.Generic.List<Occation> occations = new System.Collections.Generic.List<Occation>();
        private System.Collections.Generic.List<Scout> scouts = new System.Collections.Generic.List<Scout>();

        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmMainBird()
        {
            InitializeComponent();
            TestInit();
            Init();
        }

        /// <summary>
        /// After sorting by ID, each category goes either at the root or under the node whose key
        /// is "c" followed by its Over value. Parents must come earlier in ID order: with the
        /// sample data, Fåglar (1) is placed before Tättingar (2, under 1), which is placed before
        /// Kråkfåglar (3, under 2). A category whose parent is not yet in the tree is left out.
        /// </summary>
        private void Init()
        {
            int i = 0;
            categories = categories.OrderBy(x => x.ID).ToList();
            while (i < categories.Count)
            {
                if (categories[i].Over == 0)
                    tvSpecies.Nodes.Add(categories[i].GetTreeNode());
                else
                {
                    // The parent is looked for at every depth, as categories nest.
                    System.Windows.Forms.TreeNode[] over = tvSpecies.Nodes.Find("c" + categories[i].Over, true);
                    // If several nodes share the key, only the first one found receives the child.
                    if (over.Length > 0)
                        over[0].Nodes.Add(categories[i].GetTreeNode());
                }
                i++;
            }
        }

        /// <summary>
        /// Runs only when no categories are loaded yet, so categories already present are kept. The
        /// species CatId values and the category Over values refer to the category IDs added here;
        /// for example, Havsörn with CatId 4 belongs to Hökar.
        /// </summary>
        private void TestInit()
        {
            if (categories.Count > 0)
                return;
            categories.Add(new Category() { Name = "Fåglar", ID = 1, Over = 0 });
            categories.Add(new Category() { Name = "Tättingar", ID = 2, Over = 1 });
            categories.Add(new Category() { Name = "Kråkfåglar", ID = 3, Over = 2 });
            categories.Add(new Category() { Name = "Hökar", ID = 4, Over = 1 });
            species.Add(new Species() { Name = "Kråka", LatinName = "Corvus cornix", ID = 1, CatId = 3 });
            species.Add(new Species() { Name = "Skata", LatinName = "Pica pica", ID = 2, CatId = 3 });
            species.Add(new Species() { Name = "Havsörn", LatinName = "Haliaeetus albicilla",ID=3, CatId = 4 });
            species.Add(new Species() { Name = "Gärdsmyg", LatinName = "Troglodytes troglodytes", ID = 4, CatId = 1 });
            locations.AddRange(new string[] { "Turåker", "Eskilstuna", "Öland", "Fågelresa" });
            // The occasions take their Location from the locations list by index, so that list
            // must be filled first; the dates are parsed from year-month-day text.
            occations.Add(new Occation() { Id = 1, Location = locations[0], Qualifier = "Torp", FromDT = DateTime.Parse("2023-11-10"), ToDT = DateTime.Parse("2023-12-10"), Who = "Maja", Comment = "Kommentar" });
            occations.Add(new Occation() { Id = 2, Location = locations[3], Qualifier = "Runde", FromDT = DateTime.Parse("2020-06-27"), ToDT = DateTime.Parse("2020-07-10"), Who = "Maja", Comment = "Rundekommentar" });
            occations.Add(new Occation() { Id = 3, Location = locations[3], Qualifier = "Runde", FromDT = DateTime.Parse("2020-06-27"), ToDT = DateTime.Parse("2020-07-10"), Who = "Olle", Comment = "Rundekommentar" });

        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpScout = new System.Windows.Forms.TabPage();
            this.tpSpecies = new System.Windows.Forms.TabPage();
            this.tvSpecies = new System.Windows.Forms.TreeView();
            this.tabControl1.SuspendLayout();
            this.tpSpecies.SuspendLayout();
            this.SuspendLayout();

            this.tabControl1.Controls.Add(this.tpScout);
            this.tabControl1.Controls.Add(this.tpSpecies);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(800, 450);
            this.tabControl1.TabIndex = 1;

            // 
            // tpScout
            // 
            this.tpScout.Location = new System.Drawing.Point(4, 25);
            this.tpScout.Name = "tpScout";
            this.tpScout.Padding = new System.Windows.Forms.Padding(3);
            this.tpScout.Size = new System.Drawing.Size(792, 421);
            this.tpScout.TabIndex = 0;
            this.tpScout.Text = "Span";
            this.tpScout.UseVisualStyleBackColor = true;
            // 
            // tpSpecies
            // 
            this.tpSpecies.Controls.Add(this.tvSpecies);
            this.tpSpecies.Location = new System.Drawing.Point(4, 25);
            this.tpSpecies.Name = "tpSpecies";
            this.tpSpecies.Padding = new System.Windows.Forms.Padding(3);
            this.tpSpecies.Size = new System.Drawing.Size(792, 421);
            this.tpSpecies.TabIndex = 1;
            this.tpSpecies.Text = "Arter";
            this.tpSpecies.UseVisualStyleBackColor = true;
            // 
            // tvSpecies
            // 
            this.tvSpecies.Location = new System.Drawing.Point(3, 6);
            this.tvSpecies.Name = "tvSpecies";
            this.tvSpecies.Size = new System.Drawing.Size(316, 412);
            this.tvSpecies.TabIndex = 0;
            // 
            // FrmMainBird
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.tabControl1);
            this.Name = "FrmMainBird";
            this.Text = "Span";
            this.tabControl1.ResumeLayout(false);
            this.tpSpecies.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
