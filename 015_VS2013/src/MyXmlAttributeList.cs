/*
 * Keeps an ordered list of MyXmlAttribute objects with lookup by index or by name, optional
 * creation on lookup, change tracking, and saving through each attribute's WriteData.
 */
using System.IO;
using System.Collections.Generic;



namespace Telveria.Common.INI
{
    public class MyXmlAttributeList
    {
        readonly List<MyXmlAttribute> _nodes = new List<MyXmlAttribute>();
        /// <summary>
        /// This is the list's own flag, and Changed also reports true whenever any attribute's flag
        /// is set.
        /// </summary>
        protected bool _Changed = false;

        public List<MyXmlAttribute> Nodes
        {
            get { return _nodes; }
        }

        public int Count
        {
            get { return Nodes.Count; }
        }
        
        public MyXmlAttribute this[int param]
        {
            // An out-of-range index, negative included, returns null instead of throwing.
            get { return param > -1 && param < Nodes.Count ? Nodes[param] : null; }
        }

        public MyXmlAttribute this[string param]
        {
            get { return this[param, false]; }
        }

        
        /// <summary>
        /// Finds the first attribute with this name. With autoCreate, a missing one is appended
        /// with an empty value, which marks the list as changed. The returned attribute's own
        /// Changed flag is then reset to false, even for one just created.
        /// </summary>
        public MyXmlAttribute this[string param, bool autoCreate]
        {
            get
            {
                MyXmlAttribute retval = (MyXmlAttribute)GetNode(param);
                if(autoCreate && retval == null)
                    retval = (MyXmlAttribute)Add(new MyXmlAttribute(param, ""));
                if(retval != null)
                    retval.Changed = false;
                return retval;
            }
        }
        
        /// <summary>
        /// Returns every attribute with the name in list order, or null, never an empty list, when
        /// there is no match or param is null.
        /// </summary>
        public List<MyXmlAttribute> GetNodes(string param)
        {
            if(param != null)
            {
                List<MyXmlAttribute> retval = new List<MyXmlAttribute>();
                for(int i = 0; i < Nodes.Count; i++)
                    if(Nodes[i].Name == param)
                        retval.Add(Nodes[i]);
                if(retval.Count > 0)
                    return retval;
            }
            return null;
        }

        
        /// <summary>
        /// Returns the first match only. Duplicate names are possible because Add does not check
        /// for them.
        /// </summary>
        public MyXmlNode GetNode(string param)
        {
            if(param != null)
            {
                for(int i = 0; i < Nodes.Count; i++)
                    if(Nodes[i].Name == param)
                        return Nodes[i];
            }
            return null;
        }
        
        public bool Changed
        {
            get
            {
                if(_Changed)
                    return true;
                for(int i = 0; i < Nodes.Count; i++)
                    if(Nodes[i].Changed == true)
                        return true;
                return false;
            }
            // Setting changes only the list's own flag; attribute flags are kept, so Changed can
            // still read true after being set to false.
            set
            {
                _Changed = value;
            }
        }

        
        /// <summary>
        /// Appends without checking for an existing name and marks the list as changed.
        /// </summary>
        public MyXmlNode Add(MyXmlAttribute newNode)
        {
            Nodes.Add(newNode);
            Changed = true;
            return newNode;
        }

        
        /// <summary>
        /// Writes the attributes in list order.
        /// </summary>
        internal void Save(StreamWriter w)
        {
            for(int i = 0; i < Nodes.Count; i++)
                Nodes[i].WriteData(w);
        }
    }
}
