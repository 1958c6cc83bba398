namespace DupliFinder
{
    using System;
    using System.Collections;
    using System.Windows.Forms;

    /// <summary>
    /// The screen shown at start. Its button opens the custom file type dialog.
    /// </summary>
    public class FrontForm : Form
    {
        // "" until the custom type dialog is first confirmed with at least one format, then
        // "opened".
        public static string CustomTypeOpenedOnce = "";
        // The custom extensions of the last confirm, restored when the dialog opens again.
        public static ArrayList storeCustomTyped = new ArrayList();
        // One dialog for the program: each showing rebuilds its grid from the tree it kept.
        private static CustomTypeForm customTypeForm;

        private Label titleLbl;
        private Button customTypeBtn;

        public FrontForm()
        {
            InitializeComponent();
        }

        private void FrontForm_Load(object sender, EventArgs e)
        {
            this.BackColor = Variables.CommonColor;
        }

        private void customTypeBtn_Click(object sender, EventArgs e)
        {
            if (customTypeForm == null)
            {
                customTypeForm = new CustomTypeForm();
            }
            customTypeForm.ShowDialog();
        }

        private void InitializeComponent()
        {
            this.titleLbl = new System.Windows.Forms.Label();
            this.customTypeBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // titleLbl
            // 
            this.titleLbl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.titleLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLbl.Location = new System.Drawing.Point(214, 150);
            this.titleLbl.Name = "titleLbl";
            this.titleLbl.Size = new System.Drawing.Size(600, 60);
            this.titleLbl.Text = "Find duplicate items in Outlook";
            this.titleLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // customTypeBtn
            // 
            this.customTypeBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.customTypeBtn.Location = new System.Drawing.Point(434, 240);
            this.customTypeBtn.Name = "customTypeBtn";
            this.customTypeBtn.Size = new System.Drawing.Size(160, 30);
            this.customTypeBtn.Text = "Custom File Types...";
            this.customTypeBtn.Click += new System.EventHandler(this.customTypeBtn_Click);
            // 
            // FrontForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(1028, 507);
            this.Controls.Add(this.titleLbl);
            this.Controls.Add(this.customTypeBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrontForm";
            this.Text = "FrontForm";
            this.Load += new System.EventHandler(this.FrontForm_Load);
            this.ResumeLayout(false);
        }
    }
}
