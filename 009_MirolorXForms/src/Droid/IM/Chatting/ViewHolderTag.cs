using System;
using Java.Lang;
using Mirolor.XCore.IM.Models;

namespace Mirolor.XForms.Droid.IM.Chatting
{
	/// <summary>
	/// 标记
	/// </summary>
	public class ViewHolderTag : Java.Lang.Object
	{
		/// <summary>
		/// Action codes stored in type; the click handler branches on these values.
		/// </summary>
		public static class TagType {
			public const int TAG_PREVIEW = 0;
			public const int TAG_VIEW_FILE = 1;
			/// <summary>
			/// 播放音频
			/// </summary>
			public const int TAG_VOICE = 2;
			public const int TAG_VIEW_PICTURE = 3;
			/// <summary>
			/// 点击重发按钮
			/// </summary>
			public const int TAG_RESEND_MSG = 4;

			public const int TAG_VIEW_CONFERENCE = 5;
			/// <summary>
			/// VOIP呼叫
			/// </summary>
			public const int TAG_VOIP_CALL = 6;

			/// <summary>
			/// 点击礼品展示
			/// </summary>
			public const int TAG_VIEW_GIFT = 7;
		}


		public int position;

		public MessageStorage detail;

		public int type;

		/// <summary>
		/// Holder row type, used to tell received voice rows from sent ones.
		/// </summary>
		public int rowType;

		public bool receive = false;

	    public bool voipcall;

	    public ViewHolderTag(){
	    }


		/// <summary>
		/// 创建标记
		/// </summary>
		/// <returns>The tag.</returns>
		/// <param name="detail">Detail.</param>
		/// <param name="type">Type.</param>
		/// <param name="position">Position.</param>
		public static ViewHolderTag createTag(MessageStorage detail, int type, int position) {
			return new ViewHolderTag() {
				position = position,
				type = type,
				detail = detail
			};
		}

		/// <returns>The tag.</returns>
		/// <param name="detail">Detail.</param>
		/// <param name="type">Type.</param>
		/// <param name="position">Position.</param>
		/// <param name="rowType">Row type.</param>
		/// <param name="receive">If set to <c>true</c> receive.</param>
		public static ViewHolderTag createTag(MessageStorage detail, int type, int position, int rowType, bool receive) {
			return new ViewHolderTag() {
				position = position,
				type = type,
				rowType = rowType,
				detail = detail,
				receive = receive
			};
		}

		/// <summary>
		/// 预览
		/// </summary>
		/// <returns>The tag.</returns>
		/// <param name="detail">Detail.</param>
		/// <param name="position">Position.</param>
		public static ViewHolderTag createTag(MessageStorage detail, int position) {
			return new ViewHolderTag() {
				position = position,
				detail = detail,
				type = TagType.TAG_PREVIEW
			};
		}

		/// <returns>The tag.</returns>
		/// <param name="detail">Detail.</param>
		/// <param name="type">Type.</param>
		/// <param name="position">Position.</param>
        /// <param name="voipcall">Whether voip call</param>
        public static ViewHolderTag createTag(MessageStorage detail, int type, int position, bool voipcall)
        {
            return new ViewHolderTag()
            {
                position = position,
                detail = detail,
                type = type,
                voipcall = voipcall
            };
        }
	}
}
