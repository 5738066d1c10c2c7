/*
 * Holds two compile-time string constants: a service acronym and a service namespace.
 */
namespace Jalnovik.TestTools
{
    public static class TestToolsDomainConstants
    {
        public const string ServiceAcronym = "tms";
        public const string ServiceNamespace = "ilearn-tms";
    }
}
