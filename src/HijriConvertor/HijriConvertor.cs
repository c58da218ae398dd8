/*
 * Shows a small window where a Gregorian day, month and year are typed or picked and turned into a
 * Hijri date string in a purple label. The constructor fills the three inputs with today's date.
 * The GO button and the Return key in the year box run the same steps: parse the three texts,
 * build an mdate and show its getHijriGregDate result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace HijriConvertor
{
	public class HijriConvertor : System.Windows.Forms.Form
	{
		// Define instance fields.

		private System.Windows.Forms.Label lbhijridate;
		/// <summary>
		/// Replaced on every conversion, since an mdate keeps the first Hijri date it computes.
		/// </summary>
		mdate m;
        private System.Windows.Forms.ComboBox dd;
        private System.Windows.Forms.ComboBox mm;
        private System.Windows.Forms.TextBox yy;
        private System.Windows.Forms.Button btnGO;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;

		private System.ComponentModel.Container components = null;

		// Main procedure to initialize and launch this application.
		[STAThread]
		static void Main() 
		{
			Application.Run(new HijriConvertor());
		}  // End of Main


		// Constructor.
		public HijriConvertor()
		{
			// Required to initialize variables
			InitializeComponent();
			DateTime dt=DateTime.Now;
            dd.Text = dt.Day.ToString();
            mm.Text = dt.Month.ToString();
            yy.Text = dt.Year.ToString();
		}  // End of constructor.

		// Visual Designer.
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on an explicit dispose; the base call runs
			// either way.
			if( disposing )
				if( components != null )
					components.Dispose();
			base.Dispose( disposing );
		}


		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources =
			    new System.ComponentModel.ComponentResourceManager(typeof(HijriConvertor));
			this.lbhijridate = new System.Windows.Forms.Label();
            this.dd = new System.Windows.Forms.ComboBox();
            this.mm = new System.Windows.Forms.ComboBox();
            this.yy = new System.Windows.Forms.TextBox();
            this.btnGO = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbhijridate
            // 
            this.lbhijridate.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lbhijridate.ForeColor = System.Drawing.Color.Purple;
            this.lbhijridate.Location = new System.Drawing.Point(5, 64);
            this.lbhijridate.Name = "lbhijridate";
            this.lbhijridate.Size = new System.Drawing.Size(272, 24);
            this.lbhijridate.TabIndex = 0;
            this.lbhijridate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dd
            // 
            this.dd.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dd.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31"});
            this.dd.Location = new System.Drawing.Point(36, 24);
            this.dd.Name = "dd";
            this.dd.Size = new System.Drawing.Size(40, 25);
            this.dd.TabIndex = 4;
            // 
            // mm
            // 
            this.mm.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mm.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.mm.Location = new System.Drawing.Point(92, 24);
            this.mm.Name = "mm";
            this.mm.Size = new System.Drawing.Size(40, 25);
            this.mm.TabIndex = 5;
            // 
            // yy
            // 
            this.yy.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.yy.Location = new System.Drawing.Point(148, 24);
            this.yy.MaxLength = 4;
            this.yy.Name = "yy";
            this.yy.Size = new System.Drawing.Size(40, 25);
            this.yy.TabIndex = 6;
            this.yy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.yy_KeyUp);
            // 
            // btnGO
            // 
            this.btnGO.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGO.Location = new System.Drawing.Point(204, 24);
            this.btnGO.Name = "btnGO";
            this.btnGO.Size = new System.Drawing.Size(40, 24);
            this.btnGO.TabIndex = 7;
            this.btnGO.Text = "GO";
            this.btnGO.Click += new System.EventHandler(this.btnGO_Click);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(44, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 16);
            this.label1.TabIndex = 8;
            this.label1.Text = "dd";
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(100, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 16);
            this.label2.TabIndex = 9;
            this.label2.Text = "mm";
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(156, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 16);
            this.label3.TabIndex = 10;
            this.label3.Text = "yyyy";
            // 
            // HijriConvertor
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(282, 121);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnGO);
            this.Controls.Add(this.yy);
            this.Controls.Add(this.mm);
            this.Controls.Add(this.dd);
            this.Controls.Add(this.lbhijridate);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "HijriConvertor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HijriConvertor";
            this.ResumeLayout(false);
            this.PerformLayout();

		}  // End of Visual Designer.

		private void btnGO_Click(object sender, System.EventArgs e)
		{
            try
            {
                // Cleared first so that input that fails to parse, such as letters or an empty
                // year, leaves the label blank rather than showing the last result, as the
                // exception is swallowed.
                lbhijridate.Text = "";
                m = new mdate(Convert.ToInt32(dd.Text), Convert.ToInt32(mm.Text), Convert.ToInt32(yy.Text));                
                lbhijridate.Text = m.getHijriGregDate();
            }
            catch
            { 
            }
            
		}
        private void yy_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //if scancode for the return key is pressed, we call the method to convert and update labels.
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    lbhijridate.Text = "";
                    m = new mdate(Convert.ToInt32(dd.Text), Convert.ToInt32(mm.Text), Convert.ToInt32(yy.Text));                    
                    lbhijridate.Text = m.getHijriGregDate();
                }
                catch
                { 
                }
            }
        }
	}
}
