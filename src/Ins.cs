namespace Torvanix.App
{
    public enum Ins
    {
        /// <summary>
        /// Later members take consecutive implicit values, so LOAD_MODEL_NAME is 6 and
        /// LOAD_MODEL_VALUE is 7. Reordering members changes the codes sent.
        /// </summary>
        SEARCH_DEVICE = 0x00,//搜索设备
        TIME_SYNCHRONIZATION, //时间同步
        CLEAR_DEVICE_MODEL,//清除设备上的数据
        PLAY_MODEL_NAME,//播放模式名称
        PLAY_MODEL_VALUE,//播放模式数据
        END_TRANSMISSION, //结束传输

        LOAD_MODEL_NAME,//加载模式名称
        LOAD_MODEL_VALUE,//加载模式数据
    }
}
