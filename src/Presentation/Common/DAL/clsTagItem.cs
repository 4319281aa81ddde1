/*
 * Defines three small value holders: clsTagItem for a named tag with a string and a byte form of
 * its value, clsItem for a code and name pair, and clsBooleanItem for a presence flag with an int
 * value.
 */
using System;
using Model;
using ModelData;

namespace DAL
{
    public class clsTagItem
    {
       private string _tagName;
       private byte[] _tagValueB;       
       private string _tagValue;

       public string tagName
       {
           set { _tagName = value; }
           // The getters trim on every read, so the stored text keeps its padding. The
           // constructors' empty strings keep a fresh object from throwing here, but a value set
           // to null makes Trim throw.
           get { return _tagName.Trim(); }
       }
       public string tagValue
       {
           set { _tagValue = value; }
           get { return _tagValue.Trim(); }
       }
       public byte[] tagValueB
       {
           set { _tagValueB = value; }
           get { return _tagValueB; }
       }
       public clsTagItem()
        {
            _tagName = "";
            _tagValue = "";
        }
    }
    [Serializable]
    public class clsItem
    {
        private int _code;
        private string _name;

        public int code
        {
            set { _code = value; }
            get { return _code; }
        }
        public string name
        {
            set { _name = value; }
            get { return _name.Trim(); }
        }
        public clsItem()
        {
            _code = -1;
            _name = "";
        }
    }
    [Serializable]
    public class clsBooleanItem
    {
        public bool bExist
        {
            set;
            get;
        }
        public int value
        {
            set;
            get;
        }
        public clsBooleanItem()
        {
            bExist = false;
            value = -1;
        }
    }
}
