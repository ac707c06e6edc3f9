/*
 * Defines the serializable message and registration records the program exchanges, plus a list of
 * Form objects. ClassMsg pairs the kind, command and state enums with a byte payload and with
 * sender and receiver fields held as strings.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Collections;
using System.Windows.Forms;

namespace zentedor
{
    namespace myclass
    {
        /// <summary>
        /// Msg消息对象
        /// </summary>
        [Serializable]
        public class ClassMsg
        {
            public SendKind sendKind;
            public MsgCommand msgCommand;
            public SendState sendState;
            /// <summary>
            /// Raw payload bytes; unlike the string fields, this starts as null, not empty.
            /// </summary>
            public byte[] Data;
            public string SID = "";
            public string SIP = "";
            public string SPort = "";

            //用户在线工作状态
            //0-空闲   1-工作   2-会议   3-离开   4-忙碌   5-点咨
            public string userworkstate = "";

            public string RID = "";
            public string RIP = "";
            public string RPort = "";

            //消息名称
            public string msgID = "";


        }
        /// <summary>
        /// 用户注册对象
        /// </summary>
        [Serializable]
        public class RegisterMsg
        {
            public string UserAcount;
            public string PassWord;
        }
        /// <summary>
        /// 窗体管理类
        /// </summary>
        public class ClassForms : CollectionBase
        {
            public ClassForms()
            {

            }
            public void add(Form f)
            {
                // Goes to InnerList, so CollectionBase's insert hooks are skipped here, while the
                // indexer setter goes through List and does run them.
                InnerList.Add(f);
            }
            public void Romove(Form f)
            {
                // Removing a form that is not in the list does nothing.
                InnerList.Remove(f);
            }
            public Form this[int index]
            {
                get
                {
                    return ((Form)(List[index]));
                }
                set
                {
                    List[index] = value;
                }
            }
        }
    }
}
