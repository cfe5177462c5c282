namespace MES_APP_Z30
{
    /// <summary>
    /// 목록 조회용 DataSet
    /// </summary>
    public class dslist : System.Data.DataSet
    {
    }
}
