using System;
using alleBex;
using Xunit;

namespace alleBex.Tests
{
    public class RetryHelperTests
    {
        [Fact]
        public void TryWithRetry_retries_until_the_body_succeeds_and_reports_each_failure()
        {
            int calls = 0, errors = 0;
            bool ok = RetryHelper.TryWithRetry(() => ++calls < 3 ? throw new InvalidOperationException() : calls, out int result, _ => errors++, attempts: 3);
            Assert.True(ok);
            Assert.Equal(3, result);
            Assert.Equal(2, errors);
            Assert.False(RetryHelper.TryWithRetry(() => throw new InvalidOperationException(), attempts: 2));
        }
    }
}
