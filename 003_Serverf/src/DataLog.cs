using System.Data;

namespace Server_f
{
    /// <summary>
    /// The server's data set: sbh holds the registration (company name and activation code), 表1 the
    /// clients that have signed on.
    /// </summary>
    public class DataLog : DataSet
    {
        public readonly DataTable sbh;
        public readonly DataTable 表1;

        public DataLog()
        {
            DataSetName = "DataLog";
            sbh = Tables.Add("sbh");
            sbh.Columns.Add("com_name");
            sbh.Columns.Add("jhm");
            表1 = Tables.Add("表1");
            表1.Columns.Add("sbm");
            表1.Columns.Add("c_name");
            表1.Columns.Add("ok");
        }
    }
}
