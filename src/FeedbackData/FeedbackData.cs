/*
 * Property holders for a feedback thread: DataInfo is the original question, and its subDatas list
 * holds the replies as SubDataInfo entries, with every value kept as a string.
 */
using System.Collections;

namespace FeedbackData 
{

    public class DataInfo
    {
        /// <summary>
        /// Untyped list that starts out empty. Callers must cast each item when reading it.
        /// </summary>
        public ArrayList subDatas = new ArrayList();
        public string id { get; set; }
 
        public string content { get; set; }
 
        public string nickName { get; set; }
 
        public string occurTime { get; set; }
 
        public string question { get; set; }
 
        public string questionTime { get; set; }
 
        public string state { get; set; }
 
        public string transiation { get; set; }
 
        public string type { get; set; }
 
        public string uid { get; set; }
 
        public string picture { get; set; }

    }

    public class SubDataInfo
    {

        public string content { get; set; }
        public string dealtime { get; set; }
        public string subId { get; set; }
        public string id { get; set; }
        public string picture { get; set; }
        public string type { get; set; }

    }

}
