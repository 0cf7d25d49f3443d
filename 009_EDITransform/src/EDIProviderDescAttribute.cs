/*
 * An attribute for fields that carries a description text, set through the constructor or the Desc
 * property.
 */
using System;

namespace EDITransform
{
    [AttributeUsage(AttributeTargets.Field)]
    public class EDIProviderDescAttribute : Attribute
    {
        public String Desc { get; set; }

        public EDIProviderDescAttribute() { }

        public EDIProviderDescAttribute(String desc)
        {
            Desc = desc;
        }
    }
}
