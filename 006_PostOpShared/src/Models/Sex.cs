/*
 * Pairs a SexType with a display label chosen in the constructor: Female and Unkonwn get their own
 * labels, and any other value, Male included, keeps the first default label, which ToString
 * returns.
 */
using System.Collections.Generic;

namespace PostOp.Shared.Models
{
    public class Sex
    {
        public Sex(SexType type)
        {
            this.Type = type;
            this.Name = "男";
            if (type == SexType.Female)
            {
                this.Name = "女";
            }
            else if (type == SexType.Unkonwn)
            {
                this.Name = "未知";
            }
        }

        public SexType Type
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public override string ToString()
        {
            return this.Name;
        }

        public static List<Sex> All
        {
            get
            {
                return Sex.all;
            }
        }

        /// <summary>
        /// One shared list built once for the type; All returns this same instance each time. It
        /// holds only Male and Female, with no Unkonwn entry.
        /// </summary>
        private static List<Sex> all = new System.Collections.Generic.List<PostOp.Shared.Models.Sex>() { new PostOp.Shared.Models.Sex(PostOp.Shared.Models.SexType.Male), new PostOp.Shared.Models.Sex(PostOp.Shared.Models.SexType.Female) };
    }
}
