namespace BELTELIO.UI.Forms
{
    partial class LogList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grdLogList = new DevExpress.XtraGrid.GridControl();
            this.grvMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAddedOn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLogType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colResults = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtResults = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.grdLogList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvMain)).BeginInit();
            this.SuspendLayout();
            // 
            // grdLogList
            // 
            this.grdLogList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdLogList.Location = new System.Drawing.Point(0, 0);
            this.grdLogList.MainView = this.grvMain;
            this.grdLogList.Name = "grdLogList";
            this.grdLogList.Size = new System.Drawing.Size(784, 362);
            this.grdLogList.TabIndex = 0;
            this.grdLogList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvMain});
            // 
            // grvMain
            // 
            this.grvMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAddedOn,
            this.colLogType,
            this.colResults});
            this.grvMain.GridControl = this.grdLogList;
            this.grvMain.Name = "grvMain";
            this.grvMain.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.grvMain.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.grvMain.OptionsBehavior.Editable = false;
            this.grvMain.OptionsView.ColumnAutoWidth = false;
            this.grvMain.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvMain_FocusedRowChanged);
            // 
            // colAddedOn
            // 
            this.colAddedOn.Caption = "Added On";
            this.colAddedOn.DisplayFormat.FormatString = "g";
            this.colAddedOn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colAddedOn.FieldName = "AddedOn";
            this.colAddedOn.Name = "colAddedOn";
            this.colAddedOn.Visible = true;
            this.colAddedOn.VisibleIndex = 0;
            this.colAddedOn.Width = 135;
            // 
            // colLogType
            // 
            this.colLogType.Caption = "Log Type";
            this.colLogType.FieldName = "LogType";
            this.colLogType.Name = "colLogType";
            this.colLogType.Visible = true;
            this.colLogType.VisibleIndex = 1;
            this.colLogType.Width = 100;
            // 
            // colResults
            // 
            this.colResults.Caption = "Results";
            this.colResults.FieldName = "Results";
            this.colResults.Name = "colResults";
            this.colResults.Visible = true;
            this.colResults.VisibleIndex = 2;
            this.colResults.Width = 500;
            // 
            // txtResults
            // 
            this.txtResults.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtResults.Location = new System.Drawing.Point(0, 362);
            this.txtResults.Multiline = true;
            this.txtResults.Name = "txtResults";
            this.txtResults.ReadOnly = true;
            this.txtResults.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtResults.Size = new System.Drawing.Size(784, 200);
            this.txtResults.TabIndex = 1;
            this.txtResults.WordWrap = false;
            // 
            // LogList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.grdLogList);
            this.Controls.Add(this.txtResults);
            this.Name = "LogList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Logs";
            ((System.ComponentModel.ISupportInitialize)(this.grdLogList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraGrid.GridControl grdLogList;
        private DevExpress.XtraGrid.Views.Grid.GridView grvMain;
        private DevExpress.XtraGrid.Columns.GridColumn colAddedOn;
        private DevExpress.XtraGrid.Columns.GridColumn colLogType;
        private DevExpress.XtraGrid.Columns.GridColumn colResults;
        private System.Windows.Forms.TextBox txtResults;
    }
}
