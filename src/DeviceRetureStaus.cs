/*
 * Names single-byte result codes for loading, playing, ending transmission, time synchronization
 * and clearing, each with a success value and most with a failure value.
 */
namespace Torvanix.App
{
    public enum DeviceRetureStaus
    {
        /// <summary>
        /// Every value lies between 0x80 and 0x91, so each code has its high bit set.
        /// </summary>
        LOAD_MODEL_NAME_SUCCESS = 0x80,
        LOAD_MODEL_NAME_FAIL = 0x87,
        LOAD_MODEL_VALUE_SUCCESS = 0x81,
        LOAD_MODEL_VALUE_FAIL = 0x86,
        PLAY_MODEL_NAME_SUCCESS = 0x84,
        PLAY_MODEL_NAME_FAIL = 0x8A,        
        PLAY_MODEL_VALUE_SUCCESS = 0x8B,        
        PLAY_MODEL_VALUE_FAIL = 0x8C,
        END_TRANSMISSION_SUCCESS = 0x83,
        END_ALL_TRANSMISSION_SUCCESS = 0x91,
        SYNCHRONIZATION_TIME_SUCCESS = 0x85,
        SYNCHRONIZATION_TIME_FAIL = 0x89,
        CLEAR_DEVICE_MODEL_SUCCESS = 0x82,
        CLEAR_DEVICE_MODEL_FAIL = 0x8D
    }
}
