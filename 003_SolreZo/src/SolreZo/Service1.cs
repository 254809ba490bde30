/*
 * Holds two sample operations. One echoes the input inside a fixed sentence; the other appends
 * "Suffix" to a CompositeType's text when its flag is set.
 */
using Logger;
using System;
using System.ServiceModel;

namespace SolreZo
{
    public class Service1 : IService1
    {
        public string GetData(string value)
        {
            return string.Format("You entered: {0}", value);
        }

        public CompositeType GetDataUsingDataContract(CompositeType composite)
        {
            if (composite == null)
            {
                throw new ArgumentNullException("composite");
            }
            // With StringValue "Hello " and BoolValue true, the same object comes back holding
            // "Hello Suffix".
            if (composite.BoolValue)
            {
                composite.StringValue += "Suffix";
            }
            return composite;
        }

        
    }
}
