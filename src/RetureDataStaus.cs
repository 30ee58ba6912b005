namespace Torvanix.App
{
    //返回数据的状态
    public enum RetureDataStaus
    {
        /// <summary>
        /// Values run from 0, so an unassigned status reads as RETURE_DATA_SUCCESS.
        /// </summary>
        RETURE_DATA_SUCCESS = 0x00,//返回数据帧正常
        RETURE_DATA_FAIL,//返回数据帧异常
        RETURE_DATA_WAIT,//等待返回帧
        RETURE_DATA_NONE,//未返回任何帧    
        RETURE_DATA_START //开始返回数据    
    }
}
