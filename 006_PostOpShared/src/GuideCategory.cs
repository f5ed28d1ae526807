namespace PostOp.Shared
{
    /// <summary>
    /// Guide category codes as they are sent over the wire. They are strings with a leading zero,
    /// so compare them as strings and not as numbers.
    /// </summary>
    public class GuideCategory
    {
        /// <summary>
        /// Category code for frequently asked questions.
        /// </summary>
        public const string Faq = "01";

        /// <summary>
        /// 手术指南
        /// </summary>
        public const string Operaton = "02";

        /// <summary>
        /// 康复指导
        /// </summary>
        public const string RecoverGuide = "03";

        /// <summary>
        /// 健康知识库
        /// </summary>
        public const string HealthInfomation = "04";

    }
}
