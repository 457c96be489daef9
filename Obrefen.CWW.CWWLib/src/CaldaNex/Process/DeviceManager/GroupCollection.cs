using System.Collections;
using System.Collections.Generic;


namespace CaldaNex.Process.DeviceManager
{
    /// <summary>
    /// This class is used to simplify GUI navigation. It provides a mechanism to
    ///  build and traverse a tree structure.
    ///  
    ///  The tree structure itself is really a list of "top level" nodes.
    ///  
    ///  The "top level" nodes will have 0 or more child nodes.  The child nodes
    ///  will have 0 or more child nodes, and so on.  This was done to make it
    ///  easier to navigate in the GUI.
    ///  
    ///  Assuming you have a structure such as this:
    ///  
    ///  All
    ///      Group A
    ///      Group B
    ///          Group B1
    ///          
    /// GroupTreeNode would actually be structured like:
    /// 
    ///     all (has children A, and B)
    ///          A (has no children)
    ///          B (has children B1)
    ///              B1 (has none) 
    /// </summary>
    public class GroupCollection
    {
        /// <summary>
        /// List of nodes in this tree strucutre
        /// </summary>
        public ArrayList GroupTreeNode = null;

        public GroupCollection()
        {
        }


        /// <summary>
        /// This method takes the nodes in GroupTreeNode and builds the proper
        /// tree structure using the parent/child relationship in each node.
        /// </summary>
        //this is DEVICEGROUP as a tree
        public void BuildTree()
        {
            // A null or empty list is left as is.
            if (GroupTreeNode == null || GroupTreeNode.Count == 0)
                return;

            bool unparented = false;

            // Each pass moves one parented node and restarts, because the list cannot change
            // inside a foreach; with N groups this is about N squared scans.
            while (!unparented)
            {
                unparented = true;

                foreach (Group gn in GroupTreeNode)
                {
                    if (gn.parentGroupID != -1)
                    {
                        AddChildToParent(gn, GroupTreeNode);
                        // The node is removed even when no parent is found, so a group whose
                        // parent is missing or hidden silently drops out of the tree.
                        GroupTreeNode.Remove(gn);
                        unparented = false;
                        break;

                    }
                }
            }
        }

        /// <summary>
        /// Used by BuildTree() to iteratively add childs to the specific parent.
        /// </summary>
        /// <param name="cnode"></param>
        /// <param name="nodes"></param>
        /// <returns></returns>
        private bool AddChildToParent(Group cnode, ArrayList nodes)
        {
            // Depth-first search through the whole forest; the first group with a matching id
            // wins.
            foreach (Group pnode in nodes)
            {
                if (pnode.groupID == cnode.parentGroupID)
                {
                    if (pnode.children == null)
                        pnode.children = new ArrayList();
                    pnode.children.Add(cnode);
                    return true;
                }

                // Only non-empty child lists are searched further.
                if (pnode.children != null && pnode.children.Count != 0) // may be null after a drag-n-drop, because of the initialization in the devices table page loading
                {
                    if (AddChildToParent(cnode, pnode.children))
                        return true;
                }
            }
            return false;
        }
    }
}
