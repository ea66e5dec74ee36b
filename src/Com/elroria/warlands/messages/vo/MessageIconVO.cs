using System;
using UnityEngine;
using DataMailTypeType = Gen.Com.Elroria.Warlands.Base.Constant.DataMailTypeNetwork.DataMailTypeType;

namespace com.elroria.warlands.messages.vo
{
    /// <summary>
    /// The sender icon shown for one type of mail; set up in the dialogs' serialized data.
    /// </summary>
    [Serializable]
    public class MessageIconVO
    {
        public DataMailTypeType MessageType;

        public Sprite Icon;
    }
}
