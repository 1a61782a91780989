/*
 * Builds a Telerik tree of localized menu sections from the menu data held by ObjSvItems. MakeTree
 * creates the root and calls FillTree, which reads a comma-separated "Sections" list and a
 * "FunctionName" for one entry. For each section that has sub-items, FillTree calls itself, so the
 * hierarchy is built depth-first. The three static fields must be assigned before MakeTree is
 * called.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using DRAVEVIO.DTM500.Library;
using Telerik.WinControls.UI;

namespace GARVAVIA.Src
{
    public sealed class DTMHelper
    {
        internal static void FillTree(RadTreeNode objTnode, string strParam, ref string sFunc)
        {
            try
            {
                Hashtable objHs = ObjSvItems.GetNormalMenuData(strParam);
                string strData = objHs["Sections"].ToString();
                sFunc = objHs["FunctionName"].ToString();

                string[] Sections = strData.Trim().Split(',');
                if (!string.IsNullOrEmpty(sFunc.Trim()))
                {
                    // Keeps only the text after the last dot, so "A.B.Func" becomes "Func"; with
                    // no dot, -1 + 1 = 0 keeps the whole string.
                    sFunc = sFunc.Substring(sFunc.LastIndexOf('.') + 1);
                }

                foreach (string strSection in Sections)
                {
                    if (!string.IsNullOrEmpty(strSection.Trim()))
                    {
                        if (!ObjSvItems.CheckForMenuItem(strSection))
                        {
                            // Sections without sub-items become leaf nodes, which get no Tag.
                            RadTreeNode Tn = new RadTreeNode();
                            Tn.Text = ObjAlwaysView.LoadResString(strSection);
                            objTnode.Nodes.Add(Tn);
                        }
                        else
                        {
                            RadTreeNode Tn = new RadTreeNode(ObjAlwaysView.LoadResString(strSection));
                            string fName = string.Empty;
                            FillTree(Tn, strSection, ref fName);
                            // The Tag holds the trimmed function name that the recursive call read
                            // for this section.
                            Tn.Tag = fName;
                            objTnode.Nodes.Add(Tn);
                        }
                    }
                }
            }
            catch (NullReferenceException exNulRE)
            {
                // A missing key or null value stops filling this node only; nodes already added
                // stay in the tree.
                DebugTrace.LogError("TTX300Helper", "NullReferenceException Occured in FillTree :" + exNulRE.Message);
                DebugTrace.LogError("TTX300Helper", "Stack Trace :" + exNulRE.StackTrace);
            }
        }

        internal static void MakeTree(ref RadTreeView radTreeView, string rootName)
        {
            RadTreeNode node = new RadTreeNode(ObjAlwaysView.LoadResString(rootName));
            string fName = string.Empty;
            FillTree(node, rootName, ref fName);
            node.Tag = fName;
            radTreeView.Nodes.Add(node);
        }

        private DTMHelper() { }

        public static IAlwaysView ObjAlwaysView;
        public static IDlg ObjDlg;
        public static DTGSVItems ObjSvItems;
    }
}
