using System;
using System.Net.Sockets;
using System.Windows.Forms;

namespace zentedor.myclass
{
    #region 枚举
    /// <summary>
    /// 可以发送的信息类型
    /// </summary>
    public enum SendKind
    {
        /// <summary>
        /// 空
        /// </summary>
        SendNone,
        /// <summary>
        /// 命令消息
        /// </summary>
        SendCommand,
        /// <summary>
        /// 聊天信息
        /// </summary>
        SendMsg,
        /// <summary>
        /// 传输文件
        /// </summary>
        SendFile
    }
    /// <summary>
    /// 命令信息
    /// </summary>
    public enum MsgCommand
    {
        /// <summary>
        /// 空消息
        /// </summary>
        None,
        /// <summary>
        /// 发送用户注册信息
        /// </summary>
        Registering,
        /// <summary>
        /// 用户注册完成
        /// </summary>
        Registered,
        /// <summary>
        /// 请求登录
        /// </summary>
        Logining,
        /// <summary>
        /// 成功登录
        /// </summary>
        Logined,
        /// <summary>
        /// 发送消息
        /// </summary>
        SendToOne,
        /// <summary>
        /// 广播式发送消息
        /// </summary>
        SendToAll,
        /// <summary>
        /// 用户列表
        /// </summary>
        UserList,
        /// <summary>
        /// 更改用户状态
        /// </summary>
        UpdateState,
        /// <summary>
        /// 请求启动视频会话
        /// </summary>
        VideoOpen,
        /// <summary>
        /// 启用视频会话
        /// </summary>
        Videoing,
        /// <summary>
        /// 关闭视频会话
        /// </summary>
        VideoClose,
        /// <summary>
        /// 主动关闭 通知别人我退出聊天室
        /// </summary>
        Close,
        /// <summary>
        /// 用于客户端和服务器判断是否在线
        /// </summary>
        handshaking,
    }
    /// <summary>
    /// 发送的状态
    /// </summary>
    public enum SendState
    {
        /// <summary>
        /// 没啥状态
        /// </summary>
        None,
        /// <summary>
        /// 一次性发送就解决问题了
        /// </summary>
        Single,
        /// <summary>
        /// 开始发送
        /// </summary>
        Start,
        /// <summary>
        /// 正在发送
        /// </summary>
        Sending,
        /// <summary>
        /// 结束发送
        /// </summary>
        End
    }
    #endregion
}
