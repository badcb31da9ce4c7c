/*
 * A plain holder for an article's numeric ID and title; MainMessageControl shows the titles.
 */
using System;

namespace LorlaNor.dataService
{
    /// <summary>
    /// 消息中心的文章
    /// </summary>
    class Article
    {
        private int id;
        private string title;

        public Article(int id, string title)
        {
            this.id = id;
            this.title = title;
        }

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }
    }
}
