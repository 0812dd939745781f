/*
 * Turns an exception into the fields of an AMF error: type name, message and stack trace come from
 * the innermost exception, and code and level are fixed values.
 */
using System;

namespace Fuel.AmfNet
{
    #region Message

    internal class AmfError
    {
        private string _type;

        /// <summary>
        /// Fixed value; no member changes it.
        /// </summary>
        private string _code = "SERVER.PROCESSING";
        private string _description;
        private string _details;

        private string _level = "error"; 

        internal AmfError(Exception ex)
        {
            // Walks down to the innermost InnerException, so the root cause is reported instead of
            // a wrapper. A null ex would throw here.
            Exception root = ex;
            while (root.InnerException != null) root = root.InnerException;

            _details = root.StackTrace;
            _description = root.Message;
            _type = root.GetType().FullName;
        }

        public string Type
        {
            get { return _type; }
        }

        public string Code
        {
            get { return _code; }
        }

        public string Description
        {
            get { return _description; }
        }

        public string Details
        {
            get { return _details; }
        }

        public string Level
        {
            get { return _level; }
        }
    }
    #endregion
}
