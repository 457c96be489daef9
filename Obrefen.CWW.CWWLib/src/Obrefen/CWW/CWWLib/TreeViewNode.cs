/*
 * Holds the data for one node of a tree view: its display text, value, link and target, images,
 * whether it has children or starts expanded, and its own and parent ids.
 */
namespace Obrefen.CWW.CWWLib
{
    public class TreeViewNode
    {
        public int Id { get; set; }
        public string Text { get; set; }
        public string Value { get; set; }
        public bool HasChildren { get; set; }
        public string Level { get; set; }
        public int ParentId { get; set; }
        public string ImageUrl { get; set; }
        public string NavigateUrl { get; set; }
        public string Icon { get; set; }
        public bool Expanded { get; set; } 
        public string Target { get; set; } 
    }
}
