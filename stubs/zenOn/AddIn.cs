// Stand-in for the framework's AddInAttribute: System.AddIn is not part of Mono, and an assembly
// carrying the framework's attribute fails whenever Mono reads it.
namespace System.AddIn
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddInAttribute : Attribute
    {
        public AddInAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public string Version { get; set; }
        public string Publisher { get; set; }
        public string Description { get; set; }
    }
}
