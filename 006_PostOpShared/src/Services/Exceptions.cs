using System;

namespace PostOp.Shared.Services
{
    /// <summary>
    /// 应用程序异常类基类
    /// </summary>
    public class AppException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PostOp.Shared.Services.AppException"/> class.
        /// </summary>
        public AppException() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PostOp.Shared.Services.AppException"/> class.
        /// </summary>
        /// <param name="message">Message.</param>
        public AppException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// 本地数据访问异常类
    /// </summary>
    public class DataBaseException : AppException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PostOp.Shared.Services.DataBaseException"/> class.
        /// </summary>
        public DataBaseException() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PostOp.Shared.Services.DataBaseException"/> class.
        /// </summary>
        /// <param name="message">Message.</param>
        public DataBaseException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Web服务访问异常类
    /// </summary>
    public class WebServiceException : AppException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PostOp.Shared.Services.WebServiceException"/> class.
        /// </summary>
        public WebServiceException() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PostOp.Shared.Services.WebServiceException"/> class.
        /// </summary>
        /// <param name="message">Message.</param>
        public WebServiceException(string message) : base(message)
        {
        }

        /// <summary>
        /// Gets or sets the status code.
        /// </summary>
        /// <value>The status code.</value>
        public System.Net.HttpStatusCode StatusCode
        {
            // Only set when code fills it in; the message constructors leave it at its default
            // value of zero.
            get;
            set;
        }
    }

    /// <summary>
    /// 自动更新异常类
    /// </summary>
    public class UpdateException : AppException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PostOp.Shared.Services.UpdateException"/> class.
        /// </summary>
        public UpdateException() : base()
        {
        }
    }
}
