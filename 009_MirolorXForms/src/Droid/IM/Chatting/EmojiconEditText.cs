/*
 * An EditText that records its text size at construction and keeps the input connection the
 * framework creates for it, exposing that connection through the InputConnection property.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Views.InputMethods;

namespace Mirolor.XForms.Droid.IM.Chatting
{
	public class EmojiconEditText:EditText
	{
        /// <summary>
        /// Used by the Xamarin runtime to wrap an existing Java instance.
        /// </summary>
        public EmojiconEditText(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
         : base(javaReference, transfer)
        {
            mEmojiconSize = (int)TextSize;
            mEmojiconTextSize = (int)TextSize; 
        }

		int mEmojiconSize;
		int mEmojiconTextSize;
		bool mUseSystemDefault = false;

        public EmojiconEditText(Context context) : base(context)
        {
            
            mEmojiconSize = (int)TextSize;
            mEmojiconTextSize = (int)TextSize;
        }
        /// <summary>
        /// The attribute constructors set only mEmojiconTextSize, so mEmojiconSize stays at zero.
        /// </summary>
        public EmojiconEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            init(attrs);
        }
        public EmojiconEditText(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) 
        {
            init(attrs);
        }

        public IInputConnection InputConnection { get; set;}
		private void init(IAttributeSet attrs)
		{
            mEmojiconTextSize = (int)TextSize; 
			// Assigning Text to itself runs the setter again, and with it OnTextChanged for the
			// current content.
			Text = Text;
		}

		protected override void OnTextChanged(Java.Lang.ICharSequence text, int start, int lengthBefore, int lengthAfter)
		{
			base.OnTextChanged(text, start, lengthBefore, lengthAfter);

		}

		public void setUseSystemDefault(bool useSystemDefault)
		{
			mUseSystemDefault = useSystemDefault;
		}

		public override IInputConnection OnCreateInputConnection(EditorInfo outAttrs)
		{
			// Stays null until the framework first asks for a connection; each later request
			// replaces it.
			InputConnection = base.OnCreateInputConnection(outAttrs);
		    return InputConnection;
		}
			
	}
}
