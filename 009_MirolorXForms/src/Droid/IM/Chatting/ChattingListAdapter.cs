/*
 * Feeds chat messages to an Android list. It keeps them in `details` in top-to-bottom order, picks
 * a row renderer for each message from its type and direction, and builds or reuses the row view
 * while deciding whether a timestamp shows above it. setData replaces the whole list,
 * insertDataArrays prepends an older batch, and insertDataArraysAfter and insertData append.
 * removeMsg takes a message out, and each change calls NotifyDataSetChanged. The renderers are
 * made once in the constructor and kept in a dictionary keyed by ChattingRowType. mVoicePosition
 * marks the row whose voice clip is playing and is shared with the click listener, while onDestory
 * nulls the collections.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using Android.OS;
using Mirolor.XCore.IM.Models;
using Android.Media;
using Android.Runtime;
using System.Linq;
using Mirolor.XCore.Services;
using Mirolor.XForms.Droid.Renderers;
using Android.Content.Res;
using System.Text;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    /// <summary>
    /// 聊天列表项目适配器.
    /// </summary>
    public class ChattingListAdapter : BaseAdapter
    {
        /// <summary>
        /// Top-to-bottom display order. GetView compares each entry with the one right above it,
        /// and GetAllPhotos reads the entries in this same order.
        /// </summary>
        public List<MessageStorage> details;

        /// <summary>
        /// -1 means no row is playing. The click listener and its playback-completion callback
        /// write this field directly.
        /// </summary>
        public int mVoicePosition = -1;

        protected View.IOnClickListener mOnClickListener;

        /// <summary>
        /// Supplies the resources read in the constructor and the Context used to build inflaters
        /// in GetView.
        /// </summary>
        private ChatView mContext;

        /// <summary>
        /// 聊天记录列表上方的时间索引.
        /// </summary>
        private List<string> mShowTimePosition;

        /// <summary>
        /// row类型列表.
        /// </summary>
        private Dictionary<int, IChattingRow> mRowItems;

        /// <summary>
        /// 垂直padding.
        /// </summary>
        private int mVerticalPadding;


        /// <summary>
        /// 水平padding.
        /// </summary>
        private int mHorizontalPadding;


        /// <summary>
        /// 聊天用户名颜色.
        /// </summary>
        private ColorStateList[] mChatNameColor;

        /// <summary>
        /// 初始化聊天消息列表项目适配器.
        /// </summary>
        /// <param name="ctx">
        /// 聊天上下文
        /// </param>
        public ChattingListAdapter(ChatView ctx)
        {
            mContext = ctx;
            mRowItems = new Dictionary<int, IChattingRow>();
            mShowTimePosition = new List<string>();
            // getBaseChattingRow indexes this dictionary directly, so a key missing from it throws
            // KeyNotFoundException at render time.
            initRowItems();
            details = new List<MessageStorage>();
            // One listener instance is shared by every row. It is created with no user name.
            mOnClickListener = new ChattingListClickListener(mContext, null);

            mVerticalPadding = mContext.Resources.GetDimensionPixelSize(
                Resource.Dimension.SmallestPadding);
            mHorizontalPadding = mContext.Resources.GetDimensionPixelSize(
                Resource.Dimension.LittlePadding);

            // GetView only uses index 1, to color visible user names.
            mChatNameColor = new ColorStateList[] {
                mContext.Resources.GetColorStateList(Resource.Color.white),
                mContext.Resources.GetColorStateList(Resource.Color.chatroom_user_displayname_color)
            };
        }

        /// <summary>
        /// 设置数据.
        /// </summary>
        public void setData(List<MessageStorage> data)
        {
            // Replaces rather than merges. Each non-null message is appended through initRowType,
            // and a null list leaves the adapter empty. mShowTimePosition is kept as it is.
            details.Clear();
            if (data != null)
            {
                foreach (MessageStorage iMessage in data)
                {
                    initRowType(iMessage);
                }
            }

            NotifyDataSetChanged();
        }

        /// <summary>
        /// 初始化row种类.
        /// </summary>
        private void initRowItems()
        {
            // The number given to each row matches its enum key (Image 1/2, Voice 5/6, Description
            // 7/8, System 9, Gift 10/11). A row compares it with a reused holder's type to decide
            // whether a convertView can be reused.
            mRowItems.Add((int)ChattingRowType.ImageRowReceived, new ImageRxRow(1));
            mRowItems.Add((int)ChattingRowType.ImageRowTransmit, new ImageTxRow(2));
            mRowItems.Add((int)ChattingRowType.VoiceRowReceived, new VoiceRxRow(5));
            mRowItems.Add((int)ChattingRowType.VoiceRowTransmit, new VoiceTxRow(6));
            mRowItems.Add((int)ChattingRowType.DescriptionRowReceived, new DescriptionRxRow(7));
            mRowItems.Add((int)ChattingRowType.DescriptionRowTransmit, new DescriptionTxRow(8));
            mRowItems.Add((int)ChattingRowType.ChattingSystem, new ChattingSystemRow(9));
            mRowItems.Add((int)ChattingRowType.GiftRowReceived, new GiftRxRow(10));
            mRowItems.Add((int)ChattingRowType.GiftRowTransmit, new GiftTxRow(11));
            
        }

        public override int Count
        {
            get
            {
                // Reports 0 once onDestory has set details to null.
                return details == null ? 0 : details.Count;
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            var msg = details[position];

            // Android adapters must return Java objects, so the managed message is wrapped.
            return new WrapJavaObject(msg);
        }

        public override long GetItemId(int position)
        {
            // The message's own Id serves as the row id.
            return details[position].Id;
        }

        public List<PhotoItem> GetAllPhotos()
        {
            var photos = new List<PhotoItem>();
            // Only images whose SendStatus is Success appear in the browser. Their order follows
            // `details`, so the click listener's index lines up with it.
            var msgs = details.Where(m => m.MessageType == MessageType.Image && m.SendStatus == MessageStatus.Success).ToList();
            if(msgs!=null && msgs.Count > 0)
            {
                foreach(var m in msgs)
                {
                    PhotoItem p = new PhotoItem();
                    p.Caption = string.Empty;
                    p.Category = string.Empty;
                    p.ThumbUrl = string.Empty;
                    // The local FilePath is preferred. When it is empty, the remote FileUrl is
                    // used and IsLocal is set to false.
                    p.IsLocal = true;
                    p.Url = m.FilePath;

                    if (string.IsNullOrEmpty(m.FilePath))
                    {
                        p.Url = m.FileUrl;
                        p.IsLocal = false;
                    }
                    photos.Add(p);
                }
            }
            return photos;
        }

        /// <summary>
        /// 依据位置获取聊天消息.
        /// </summary>
        public override View GetView(int position, View convertView,
                                     ViewGroup parent)
        {
            MessageStorage iMessage = details[position];
            if (iMessage == null)
            {
                return null;
            }

            // Despite its name, this flag decides whether the time label shows. The first row
            // always shows it. Any other row shows it when its MessageId was recorded by
            // insertDataArrays or when it arrived at least 180000 ms after the row above. For
            // example, with the previous row at 10:00:00, a row at 10:02:59 stays hidden and one
            // at 10:03:00 shows.
            bool isLongPress = false;
            if (position != 0)
            {
                MessageStorage lastImg = details[position - 1];
                if (mShowTimePosition.Contains(iMessage.MessageId) 
                    || (iMessage.ReceiveDate - lastImg.ReceiveDate).TotalMilliseconds >= 3 * 60 * 1000)
                {
                    isLongPress = true;
                }
            }
            else
            {
                isLongPress = true;
            }

            // Turns the message type into a numeric code, such as 2000 for text.
            // getBaseChattingRow combines this code with the direction to find the renderer.
            int messageType = ChattingsRowUtils.getChattingMessageType(iMessage.MessageType);
            
            BaseChattingRow row = getBaseChattingRow(messageType, iMessage.BoxType == MessageDirection.Send);

            // The row either reuses convertView, when its holder type matches, or inflates a new
            // view. Either way the holder comes back in Tag.
            View view = row.BuildChatView(LayoutInflater.From(mContext.Context), convertView);

            BaseHolder holder = (BaseHolder)view.Tag;

            // The time is formatted as month-day hour:minute, for example 03-07 14:05, in grey
            // 12-point text with the adapter's padding.
            if (isLongPress)
            {
                holder.getChattingTime().Visibility= (ViewStates.Visible);
                holder.getChattingTime().Text = iMessage.ReceiveDate.ToString("MM-dd HH:mm");
                holder.getChattingTime().SetTextColor(Android.Graphics.Color.ParseColor("#999999"));
                holder.getChattingTime().TextSize = 12;
                holder.getChattingTime().SetPadding(mHorizontalPadding, mVerticalPadding,
                                mHorizontalPadding, mVerticalPadding);
            }
            else
            {
                // A hidden label also loses its shadow and background, so a reused view does not
                // carry styling from another row.
                holder.getChattingTime().Visibility= (ViewStates.Gone);
                holder.getChattingTime().SetShadowLayer(0, 0, 0, Android.Graphics.Color.ParseColor("#000000"));
                holder.getChattingTime().SetBackgroundResource(0);
            }

            // Message-specific content is filled in only after the time label is settled.
            row.BuildChattingBaseData(mContext, holder, iMessage, position);

            // The name check runs after BuildChattingBaseData because that call can change the
            // name label's visibility.
            if (holder.getChattingUser() != null
                && holder.getChattingUser().Visibility == ViewStates.Visible)
            {
                holder.getChattingUser()
                    .SetTextColor(mChatNameColor[1]);
                holder.getChattingUser().SetShadowLayer(0, 0, 0, Android.Graphics.Color.ParseColor("#000000"));
            }

            return view;
        }

        /// <summary>
        /// The enum value reported by the chosen row is used as the view type. For a system row
        /// that is 9.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            MessageStorage iMessage = details[position];
            int chattingType = ChattingsRowUtils.getChattingMessageType(iMessage.MessageType);

            return (int)getBaseChattingRow(chattingType, iMessage.BoxType == MessageDirection.Send).GetChatViewType();
        }

        /// <summary>
        /// Builds a key as "C" + code + "T" for sent or "R" for received. For example, a received
        /// voice message (code 60) gives "C60R", which resolves to VoiceRowReceived (5) and so to
        /// VoiceRxRow. An unknown type (code 0) gives "C0R" and falls back to ChattingSystem.
        /// </summary>
        public BaseChattingRow getBaseChattingRow(int rowType, bool isSend)
        {
            StringBuilder sBuilder = new StringBuilder("C").Append(rowType);
            if (isSend)
            {
                sBuilder.Append("T");
            }
            else
            {
                sBuilder.Append("R");
            }
            ChattingRowType mRowType = ChattingRowTypeExtension.GetRowType(sBuilder.ToString());
            IChattingRow row = mRowItems[(int)mRowType];

            // The cast requires every registered row to derive from BaseChattingRow.
            return (BaseChattingRow)row;
        }


        /// <summary>
        /// 在聊天列表顶部插入数据区.
        /// </summary>
        /// <param name="data">要插入的数据</param>
        public void insertDataArrays(List<MessageStorage> data)
        {
            if (data != null)
            {
                // The current first message's id is recorded so it keeps showing its time label
                // even if the prepended messages end within 3 minutes of it.
                if (Count > 0)
                {
                    MessageStorage first = details[0];
                    if (first != null)
                    {
                        mShowTimePosition.Add(first.MessageId);
                    }
                }

                // Inserting back to front at index 0 keeps the batch in order. For [a, b, c], c
                // goes in first, then b, then a, giving a, b, c followed by the existing rows.
                for (int i = data.Count - 1; i >= 0; i--)
                {
                    insertData(data[i], 0);
                }
            }

        }

        /// <summary>
        /// 在聊天列表底部插入数据区.
        /// </summary>
        /// <param name="data">要插入的数据</param>
        public void insertDataArraysAfter(List<MessageStorage> data)
        {
            if (data != null)
            {
                // On an empty list the computed index is -1. insertData clamps it to 0, which on
                // an empty list is the same as appending.
                for (int i = 0; i < data.Count; i++)
                {
                    // Every nonzero index is turned into the end of the list by initRowType, so
                    // these items are appended; looping forwards therefore keeps their original
                    // order.
                    insertData(data[i], Count - 1 == 0 ? Count : Count - 1);
                }
            }
        }

        /// <summary>
        /// 插入数据.
        /// </summary>
        /// <param name="data">要插入的数据</param>
        public void insertData(MessageStorage data)
        {
            // Every branch appends. Index 0 is used only on an empty list, and the nonzero indexes
            // (Count or Count-1) are turned into details.Count by initRowType.
            if (Count > 0)
            {
                if (Count == 1)
                {
                    insertData(data, Count);
                }
                else
                {
                    insertData(data, Count - 1);
                }
            }
            else
            {
                insertData(data, 0);
            }
        }

        /// <summary>
        /// 在指定位置插入数据.
        /// </summary>
        private void insertData(MessageStorage data, int index)
        {
            if (data != null)
            {
                // Negative indexes are clamped to 0, which puts the message at the top.
                if (index < 0)
                {
                    index = 0;
                }

                initRowType(data, index);

                NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// 初始化row种类.
        /// </summary>
        private void initRowType(MessageStorage iMessage)
        {
            // Appends, because details.Count is passed as the index.
            initRowType(iMessage, details.Count);
        }

        /// <summary>
        /// 初始化row种类.
        /// </summary>
        private void initRowType(MessageStorage iMessage, int index)
        {
            if (iMessage == null)
            {
                return;
            }
            if (details == null)
            {
                details = new List<MessageStorage>();
            }
            // Only index 0 means "insert at the top"; any other index means append. For example,
            // with 5 messages an index of 3 becomes 5.
            if (index != 0)
            {
                index = details.Count;
            }

            // The change is not announced here. Callers call NotifyDataSetChanged themselves.
            details.Insert(index, iMessage);
        }

        /// <summary>
        /// 删除指定ID的消息.
        /// </summary>
        public void removeMsg(MessageStorage detail)
        {
            if (detail != null)
            {
                int index = -1;
                // Matching is by Id, and only the first matching entry is removed. When nothing
                // matches, no change notification is sent.
                for (int i = 0; details != null && i < details.Count; i++)
                {
                    MessageStorage message = details[i];
                    if (message.Id != detail.Id)
                    {
                        continue;
                    }

                    index = i;
                    break;
                }

                if (index != -1)
                {
                    details.RemoveAt(index);
                    NotifyDataSetChanged();
                }
            }

        }

        /// <summary>
        /// 获取消息类型.
        /// </summary>
        public int getMessageRowType(MessageStorage iMessage)
        {
            return ChattingsRowUtils.getMessageRowType(iMessage);
        }

        /// <summary>
        /// 设置语音位置.
        /// </summary>
        public void setVoicePosition(int position)
        {
            mVoicePosition = position;
        }

        public View.IOnClickListener getOnClickListener()
        {
            return mOnClickListener;
        }

        /// <summary>
        /// 聊天框关闭执行操作.
        /// </summary>
        public void onPause()
        {
            // Clears the playing marker without a redraw. onResume notifies, so rows redraw when
            // the chat comes back.
            mVoicePosition = -1;
        }

        /// <summary>
        /// 聊天框开启执行操作.
        /// </summary>
        public void onResume()
        {
            // Redraws every visible row, for example to reflect a mVoicePosition change made while
            // the chat was paused.
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Clears and nulls the messages, time markers and row renderers, and drops the click
        /// listener. After this Count reports 0.
        /// </summary>
        public void onDestory()
        {
            if (details != null)
            {
                details.Clear();
                details = null;
            }

            if (mShowTimePosition != null)
            {
                mShowTimePosition.Clear();
                mShowTimePosition = null;
            }

            if (mRowItems != null)
            {
                mRowItems.Clear();
                mRowItems = null;
            }

            mOnClickListener = null;
        }
    }
}
