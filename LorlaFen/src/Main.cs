/*
 * Builds a tabbed-style window from the plug-in controls found at startup. Each loaded control is
 * docked into its own panel, and all panels are stacked at the same place; a flat button along the
 * top row selects each one. The constructor fills the parallel panel and button arrays in load
 * order, so index i in both refers to the same plug-in. The click handler gets that index back
 * from the button's name and shows only the matching panel. At startup only the first panel is
 * visible and only its button is highlighted.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LorlaFen
{
    public partial class Main : Form
    {
        /// <summary>
        /// Parallel to button, and both are sized to the plug-in count, so with no plug-ins both
        /// stay empty and no tabs are created.
        /// </summary>
        private Panel[] panel;
        private Button[] button;

        public Main()
        {
            int count = 0;

            InitializeComponent();

            System.Collections.ObjectModel.Collection<DalreNex> plugInCollection = PlugIn.LoadPlugIns();
            panel = new Panel[plugInCollection.Count];
            button = new Button[plugInCollection.Count];

            this.SuspendLayout();

            foreach (DalreNex plugIn in plugInCollection)
            {
                // create panel
                panel[count] = new Panel();
                this.Controls.Add(panel[count]);
                panel[count].Name = string.Format("panel{0}", count);
                panel[count].TabIndex = 1;
                panel[count].Size = new System.Drawing.Size(755, 479);
                panel[count].Location = new System.Drawing.Point(21, 42);
                panel[count].BackColor = System.Drawing.Color.FromArgb(78, 137, 205);
                panel[count].Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                panel[count].Controls.Add(plugIn);
                plugIn.Dock = DockStyle.Fill;

                // Every panel shares one location and size, so hiding all but the first leaves
                // exactly one plug-in showing at startup.
                if (count != 0) panel[count].Visible = false;

                // create button
                button[count] = new Button();
                button[count].Name = string.Format("button{0}", count);
                button[count].TabIndex = 4;
                button[count].Text = plugIn.DisplayName;
                button[count].UseVisualStyleBackColor = true;
                button[count].Size = new System.Drawing.Size(80, 23);
                // Buttons step right by 85 pixels (80 wide plus a 5-pixel gap): index 0 sits at
                // x=21, index 1 at 106 and index 2 at 191.
                button[count].Location = new System.Drawing.Point(21 + 85 * count, 13);
                button[count].ForeColor = Color.White;
                button[count].FlatStyle = FlatStyle.Flat;
                button[count].Font = new Font("Frutiger55Roman", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
                button[count].Click += new EventHandler(button_Click);

                // The highlight color matches the panel background, so the selected button looks
                // joined to the visible panel.
                if (count == 0)
                {
                    button[count].BackColor = Color.FromArgb(78, 137, 205);
                }
                else
                {
                    button[count].BackColor = Color.Transparent;
                }

                this.Controls.Add(button[count]);

                count++;
            }

            this.ResumeLayout(true);
        }

        private void button_Click(object sender, EventArgs e)
        {
            // set which panel is visible
            int index = Convert.ToInt32(((Button)sender).Name.Substring(6));     // get index of panel/button

            // Skipping the six characters of "button" turns "button12" into 12; this depends on
            // the name format set in the constructor. Panels are then matched by name rather than
            // by array position.
            foreach (Panel pan in panel)
            {
                pan.Visible = pan.Name == ("panel" + index);
            }

            // display a button click on the clicked item
            foreach (Button but in button)
            {
                but.BackColor = (but == sender) ? Color.FromArgb(78, 137, 205) : Color.Transparent;
            }
        }
    }
}
