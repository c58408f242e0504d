/*
 * Loads the rows for the date range the user picked through the legacy controller and wraps each
 * one in a DrateLorAnalysisDataWrapper. It then hands the list to the pivot grid through
 * BsDrateLorDataWrapper. The parameterized constructor attaches the refresh handler and loads the
 * saved views.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WelraRix.App.Properties;
using WelraRix.Data;
using WelraRix.VbForms;

namespace WelraRix.App.Forms.Analysis
{
    public partial class DrateLorOptionAnalysis : PivotAnalysisFormEx
    {
        private Controller _legacyFormController= null;


        public DrateLorOptionAnalysis()
        {
            InitializeComponent();
        }

        public DrateLorOptionAnalysis(Controller pLegacyController, Form mdiParent)
            : base(pLegacyController, mdiParent)
        {
            InitializeComponent();
            // The controller is kept because btnRefresh_Click fetches its data through it.
            _legacyFormController = pLegacyController;
            MdiParent = mdiParent;
            Icon = global::WelraRix.App.Properties.Resources.ibissquare32bit;
            btnRefresh.Click += btnRefresh_Click;
            _screenName = "Ibis.App.AppAnalysis.Forms.DrateLorOptionAnalysis";
            LoadViews();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            var startDate = dateSelector.DateSelection.StartDate;
            var endDate = dateSelector.DateSelection.EndDate;

            List<View_OptionAnalysisRow> data = _legacyFormController.NxGetOptionAnalysisData(startDate, endDate);

            List<DrateLorAnalysisDataWrapper> wrappedRows = new List<DrateLorAnalysisDataWrapper>();

            foreach (View_OptionAnalysisRow d in data)
            {
                wrappedRows.Add(new DrateLorAnalysisDataWrapper(d));
            }

            // Replacing the DataSource swaps in the whole new row list. The grid fields, bound by
            // FieldName such as "Units" or "DayOfWeek", then aggregate over those rows.
            BsDrateLorDataWrapper.DataSource = wrappedRows;
            grid.Refresh();
            Cursor = Cursors.Default;
        }
    }
}
