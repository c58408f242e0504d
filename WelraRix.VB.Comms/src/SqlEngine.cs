/*
 * Runs SQL against SQL Server for COM callers through one SqlConnection that is opened on first
 * use and then kept. Each method that touches the database calls CheckConnection first, so
 * ConnectionString must be set before the first such call. NewDataObj fills a DataTable from a
 * query and passes it, with this engine, to a SqlData object. ProcessUpdates runs a statement for
 * internal callers and returns its first row, reporting a failure through the ref exception
 * instead of throwing. The nested interface fixes the COM dispatch ids.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace WelraRix.VB.Comms {

    [
        Guid( ClassId ),
        ClassInterface( ClassInterfaceType.None),
        ComClass( ClassId, InterfaceId, EventsId )
    ]
    public class SqlEngine : SqlEngine._SqlEngine {
        public SqlEngine() {
            uC = new Common();
            mDeltaSql = new StringBuilder();
            mDataSet = new DataSet();
            mSvrName = "";
        }
        // unique GUID class (VB insists on quotes)
        public const string ClassId = "a085af32-9eda-483a-973e-50e5be27f4df"; // unique GUID class (VB insists on quotes)
        public const string InterfaceId = "018d92e6-ae89-44c3-bcd5-b5b708adc4b1";
        public const string EventsId = "3060d637-8ac3-4475-9254-00de4d4efef6";
        private Common uC;
        private StringBuilder mDeltaSql = new StringBuilder();
        private DataSet mDataSet;

        private int mLastKey;
        private String mSvrName = "";
        private String mConStr;
        private bool mSettingsDirty;
        private bool mSetingsLoaded;
        /// <summary>
        /// Set only after Open succeeds and never cleared in this class, so every later call reuses
        /// the same SqlConnection.
        /// </summary>
        private bool mConnectionOpened;
        private SqlConnection mSqlConn;

        public string ConnectionString {
            get { return mConStr; }
            set { mConStr = value; }
        }

        public string SvrName {
            get { return mSvrName; }
            set { mSvrName = value; }
        }

        public string AboutMe(){
            string retVal;
            retVal = My.MyProject.Application.Info.DirectoryPath + "\\" + My.MyProject.Application.Info.AssemblyName + "  v:" + this.Version();
            return retVal;
        }

        /// <summary>
        /// Common parses the field list and table name from the query text, and the DataTable is
        /// named after that table. vAsDeltaRs is passed unchanged to SqlData.SetDataTable.
        /// </summary>
        public SqlData NewDataObj(string vSQL, bool vAsDeltaRs) {
            // build a saved working set, either updateable or not
            Common vC = new Common();

            CheckConnection();
            string vFields;
            string vTableName;
            var vSda = new SqlDataAdapter(vSQL,this.mSqlConn);
            vFields = Conversions.ToString(vC.GetFieldsFromQuery(vSQL));
            vTableName = Conversions.ToString(vC.GetTableNameFromQuery(vSQL));
            var vDt = new DataTable(vTableName);

            vSda.Fill(vDt);
            var vNewSqlData = new SqlData();
            // `this` cannot be passed by ref, so a local copy of the reference is passed instead.
            SqlEngine vEngine = this;
            vNewSqlData.SetDataTable(ref vEngine, ref vDt, vAsDeltaRs, vFields);
            return vNewSqlData;
        }
        /// <summary>
        /// Replaces any existing view of that name. The DROP and the CREATE run as separate
        /// commands because SQL Server requires CREATE VIEW to be the first statement in its batch.
        /// </summary>
        public void  SetView(string vName, string vSql) {
            CheckConnection();
            string vSQL = 
                 $"IF OBJECT_ID (N'dbo.{vName}','V') IS NOT NULL DROP VIEW dbo.{vName}";
            SqlCommand vSqlCmd = new SqlCommand(vSQL, mSqlConn);
            vSqlCmd.ExecuteNonQuery();

            vSQL = $"CREATE VIEW {vName} AS  {vSql} ";
            vSqlCmd = new SqlCommand(vSQL, mSqlConn);
            vSqlCmd.ExecuteNonQuery();

        }

        /// <summary>
        /// Unlike SetView, this expects the view to exist already; if it does not, SQL Server
        /// rejects the ALTER and the SqlException propagates.
        /// </summary>
        public void  SetViewALTER(string vName, string vSql) {
            CheckConnection();
            string vSQL = $"ALTER VIEW {vName} AS  {vSql} ";
            var vSqlCmd = new SqlCommand(vSQL,mSqlConn);
            vSqlCmd.ExecuteNonQuery();
        }

        public void ExecuteSQL(string vSQL) {
            CheckConnection();
            var vSqlCmd =new SqlCommand(vSQL,mSqlConn);
            vSqlCmd.ExecuteNonQuery();
               

        }

        private void CheckConnection(){
            if ( !mConnectionOpened) {
                mSqlConn = new SqlConnection(ConnectionString);
                mSqlConn.Open();
                mConnectionOpened = true;
            }

        }
        /// <summary>
        /// Returns the first row of the statement's first result set. It returns null when the
        /// statement yields no rows or fails. rEx is assigned only on failure and left unchanged on
        /// success.
        /// </summary>
        internal DataRow ProcessUpdates(string rUpdateSql, ref Exception rEx)
        {
            CheckConnection();
            DataRow vDr;
            var vDt = new DataTable();
     
            

            var vSda = new SqlDataAdapter(rUpdateSql,mSqlConn);
            try
            {
                vSda.Fill(vDt);
            }
            catch (Exception ex)
            {
                rEx = ex;
            }
            if (vDt.Rows.Count > 0)
            {
                vDr = vDt.Rows[0];
            }
            else
            {
                vDr = null;
            }
            return vDr;
        }
        public string Version()
        {
            return "7.7.22.1";
        }

        /// <summary>
        /// A property's getter and setter share that property's dispatch id, and ids 1 to 8 map to
        /// the public members exposed to COM.
        /// </summary>
        [
            Guid( InterfaceId ),
            ComVisible(true) ]
        public interface _SqlEngine {
            [DispId(1)]
            String ConnectionString {
                [DispId(1)] get;
                [DispId(1)] set;
            }
            [DispId(2)]
            string SvrName {
                [DispId(2)] get;
                [DispId(2)] set;
            }
            [DispId(3)]
            String AboutMe();
            [DispId(4)]
            SqlData NewDataObj(String vSQL, Boolean vAsDeltaRs);
            [DispId(5)]
            void SetView(string vName, string vSql); 
            [DispId(6)]
            void SetViewALTER(string vName, string vSql); 
            [DispId(7)]
            void ExecuteSQL(string vSQL); 
             
            [DispId(8)]
            String Version();
        }
    }
}
