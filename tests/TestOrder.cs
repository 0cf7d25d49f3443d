using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: TestCollectionOrderer("Tests.TestOrder", "Tests")]
[assembly: TestCaseOrderer("Tests.TestOrder", "Tests")]

namespace Tests
{
    /// <summary>
    /// The suite runs its classes and their tests in the order of their names, the same in every run and every folder
    /// (the runner's own order changed from run to run), so that a run's result can be had again.
    /// </summary>
    public class TestOrder : ITestCollectionOrderer, ITestCaseOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName, StringComparer.Ordinal);
        }

        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
        {
            return testCases.OrderBy(c => c.DisplayName, StringComparer.Ordinal);
        }
    }
}
