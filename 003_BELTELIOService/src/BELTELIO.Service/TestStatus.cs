/*
 * The outcomes a test can have; TestResult starts each test as Running.
 */
namespace BELTELIO.Service
{
    public enum TestStatus
    {
        Cancelled,
        Failed,
        Passed,
        Running
    }
}
