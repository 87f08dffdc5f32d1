/*
 * Shows an account's logs in a grid and, for the focused row, its full results in a text box. The
 * logs are read once in the constructor into a BindingList, and the business object is disposed of
 * right after, so the grid holds a snapshot that is not reloaded.
 */
namespace BELTELIO.UI.Forms
{
    #region Using Directives
    using System.ComponentModel;
    using System.Linq;

    using BELTELIO.Data.BusinessObjects;
    using BELTELIO.Data.Models;

    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    #endregion

    /// <summary>
    /// Lists the logs of an account, newest first
    /// </summary>
    public partial class LogList : XtraForm
    {
        #region Public Constructors
        public LogList(int accountPK)
        {
            InitializeComponent();

            using (LogBusinessObject _LogBusinessObject = new LogBusinessObject())
            {
                BindingList<LogModel> _LogList = new BindingList<LogModel>(LogBusinessObject.GetLogList(_LogBusinessObject.GetAllLogs(accountPK)).ToList());

                this.grdLogList.DataSource = _LogList;

                // The title takes the account description from the first log, so an account
                // without logs keeps the title the form was designed with.
                if (_LogList.Count > 0)
                {
                    this.Text = string.Format("Logs - {0}", _LogList[0].AccountDescription);
                }
            }
        }
        #endregion

        #region Event Procedures
        private void grvMain_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Show all the lines of the selected log.
            LogModel _LogModel = (LogModel)((GridView)sender).GetRow(e.FocusedRowHandle);
            // Every line ending becomes \r\n. Turning \r\n into \n first keeps an existing \r\n
            // from becoming \r\r\n, so "a\nb\r\nc" becomes "a\r\nb\r\nc". A null row clears the
            // box.
            this.txtResults.Text = _LogModel == null ? string.Empty : (_LogModel.Results ?? string.Empty).Replace("\r\n", "\n").Replace("\n", "\r\n");
        }
        #endregion
    }
}
