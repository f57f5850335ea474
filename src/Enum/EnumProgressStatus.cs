using System;

namespace TALDAVEL.Framework.Utils.Enum
{
    /// <summary>
    /// 进度条状态
    /// </summary>
    public enum EnumProgressStatus
    {
        /// <summary>
        /// Start is 1 and each later member counts up from it in order, so Ready is 8 and 0 is not
        /// a named state.
        /// </summary>
        Start =1,
        Stop,//停止
        Pause,//暂停
        Continue,//继续
        Close, //关闭
        Run,//运行中
        Finish,//完成
        Ready,//准备
    }
}
