/*
 * Declares three custom attributes that only hold string values set through their properties or,
 * for DescriptionAttribute, its constructor; nothing shown here reads them back.
 */
using System;

namespace PostOp.Shared
{
    public class NoRepetitionAttribute : Attribute
    {
        public NoRepetitionAttribute()
        {
        }

        public string NoRepetitions { get; set; }
    }

    public class ModelAttribute : Attribute
    {
        public string JsonIgnores { get; set; }
    }

    public class DescriptionAttribute : Attribute
    {
        private string description;
        private string mark;
        private string color;

        /// <summary>
        /// Mark and color are optional and stay null unless passed, so readers of this attribute
        /// must allow for null in both.
        /// </summary>
        public DescriptionAttribute(string desc,string mark=null,string color=null)
        {
            this.description = desc;
            this.mark = mark;
            this.color = color;
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string Mark
        {
            get { return mark; }
            set { mark = value; }
        }
        public string Color
        {
            get { return color; }
            set { color = value; }
        }
    }
}
