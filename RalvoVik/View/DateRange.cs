namespace RalvoVik.View
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using RalvoVik.Classes;
    using SysFramework.Tools;

    /// <summary>
    /// Lets the user pick a date range for the mail date filter. Add raises EventAddDateRange
    /// with the date parts of the chosen start and end, then closes.
    /// </summary>
    public class DateRange : Form
    {
        #region Variable Declarations..

        private IContainer components = null;

        /// <summary>
        /// Handler of EventAddDateRange.
        /// </summary>
        /// <param name="startDate">First day of the range (date only).</param>
        /// <param name="endDate">Last day of the range (date only).</param>
        public delegate void AddDateRange(DateTime startDate, DateTime endDate);

        /// <summary>
        /// Raised when the user adds a valid range.
        /// </summary>
        public event AddDateRange EventAddDateRange;

        private Label label_StartDate;

        private DateTimePicker dateTimePicker_StartDate;

        private Label label_EndDate;

        private DateTimePicker dateTimePicker_EndDate;

        private Button button_Add;

        private Button button_Cancel;

        #endregion Variable Declarations..

        #region Constructor

        /// <summary>
        /// Creates the dialog with today as start and end.
        /// </summary>
        public DateRange()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Events

        /// <summary>
        /// Raises EventAddDateRange with the chosen range and closes; a start after the end is
        /// refused.
        /// </summary>
        private void button_Add_Click(object sender, EventArgs e)
        {
            DateTime dtStart = dateTimePicker_StartDate.Value.Date;
            DateTime dtEnd = dateTimePicker_EndDate.Value.Date;
            if (dtStart > dtEnd)
            {
                SysUtil.ShowAlert(MessageClass.strAppName, "Start date should not be greater than end date.", Choice.OK, IconType.Information);
                return;
            }
            this.DialogResult = DialogResult.OK;
            if (EventAddDateRange != null)
            {
                EventAddDateRange(dtStart, dtEnd);
            }
            this.Close();
        }

        #endregion Events

        #region Designer Code..

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Method used to create and lay out the form's controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_StartDate = new Label();
            this.dateTimePicker_StartDate = new DateTimePicker();
            this.label_EndDate = new Label();
            this.dateTimePicker_EndDate = new DateTimePicker();
            this.button_Add = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();

            // label_StartDate
            this.label_StartDate.AutoSize = true;
            this.label_StartDate.Location = new Point(12, 18);
            this.label_StartDate.Name = "label_StartDate";
            this.label_StartDate.TabIndex = 0;
            this.label_StartDate.Text = "Start Date:";

            // dateTimePicker_StartDate
            this.dateTimePicker_StartDate.Format = DateTimePickerFormat.Short;
            this.dateTimePicker_StartDate.Location = new Point(90, 15);
            this.dateTimePicker_StartDate.Name = "dateTimePicker_StartDate";
            this.dateTimePicker_StartDate.Size = new Size(150, 20);
            this.dateTimePicker_StartDate.TabIndex = 1;

            // label_EndDate
            this.label_EndDate.AutoSize = true;
            this.label_EndDate.Location = new Point(12, 50);
            this.label_EndDate.Name = "label_EndDate";
            this.label_EndDate.TabIndex = 2;
            this.label_EndDate.Text = "End Date:";

            // dateTimePicker_EndDate
            this.dateTimePicker_EndDate.Format = DateTimePickerFormat.Short;
            this.dateTimePicker_EndDate.Location = new Point(90, 47);
            this.dateTimePicker_EndDate.Name = "dateTimePicker_EndDate";
            this.dateTimePicker_EndDate.Size = new Size(150, 20);
            this.dateTimePicker_EndDate.TabIndex = 3;

            // button_Add
            this.button_Add.Location = new Point(74, 84);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new Size(80, 28);
            this.button_Add.TabIndex = 4;
            this.button_Add.Text = "Add";
            this.button_Add.Click += new EventHandler(this.button_Add_Click);

            // button_Cancel
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Location = new Point(160, 84);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(80, 28);
            this.button_Cancel.TabIndex = 5;
            this.button_Cancel.Text = "Cancel";

            // DateRange
            this.AcceptButton = this.button_Add;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new Size(254, 124);
            this.Controls.Add(this.label_StartDate);
            this.Controls.Add(this.dateTimePicker_StartDate);
            this.Controls.Add(this.label_EndDate);
            this.Controls.Add(this.dateTimePicker_EndDate);
            this.Controls.Add(this.button_Add);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DateRange";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "PrinoVex OST Merge - Date Range";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer Code..
    }
}
