/*
 * Serializable data contract that carries a flag and a text value. A new instance starts as true
 * and "Hello ", and both values travel as data members.
 */
using System.Runtime.Serialization;

namespace SolreZo
{
    [DataContract]
    public class CompositeType
    {
        private bool boolValue = true;
        private string stringValue = "Hello ";

        [DataMember]
        public bool BoolValue
        {
            get { return boolValue; }
            set { boolValue = value; }
        }

        [DataMember]
        public string StringValue
        {
            get { return stringValue; }
            set { stringValue = value; }
        }
    }
}
