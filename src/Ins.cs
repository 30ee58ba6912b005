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
        PLAY_MODEL_NAME,//播放身体说服明
        PLAY_MODEL_VALUE,//播放身体数据
        END_TRANSMISSION, //结束传输

        LOAD_MODEL_NAME,//加载身体模型名字
        LOAD_MODEL_VALUE,//加载身体模型数据
    }
}
