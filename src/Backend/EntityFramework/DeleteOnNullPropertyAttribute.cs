/*
 * Class-only attribute that carries one property name, set through its constructor and exposed as
 * a settable string property.
 */
using System;

namespace RENLABEX.CloudFlex.Backend.EntityFramework
{
    [AttributeUsage(System.AttributeTargets.Class)]
    public class DeleteOnNullPropertyAttribute : Attribute
    {
        public string PropertyName { get; set; }
        public DeleteOnNullPropertyAttribute(string propertyName)
        {
            PropertyName = propertyName;
        }
    }
}
