/*
 * These tests pin the ApiResult contract. Ok and the data constructor succeed, carry the data and
 * are not retryable. Fail is retryable while FailNoRetry is final. ToString gives the data's text
 * on success, the error message on failure, and null when the data is null. The last test carries
 * a DirectoryUserInfo as the payload and checks that its fields survive unchanged.
 */
using System;
using Xunit;

namespace Proxy.Identity.PIMInterfaceAbstract.Tests
{
    public class ApiResultTests
    {
        [Fact]
        public void OkAndDataConstructorSucceedWithTheData()
        {
            ApiResult<string> ok = ApiResult<string>.Ok("alice");
            Assert.True(ok.Success);
            Assert.Equal("alice", ok.Data);
            // A success is never retryable, so only Fail sets Retryable.
            Assert.False(ok.Retryable);

            ApiResult<string> built = new ApiResult<string>("bob");
            Assert.True(built.Success);
            Assert.Equal("bob", built.Data);
        }

        [Fact]
        public void FailIsRetryableAndFailNoRetryIsFinal()
        {
            ApiResult<string> retry = ApiResult<string>.Fail("Timeout", "directory did not answer");
            Assert.False(retry.Success);
            Assert.Equal("Timeout", retry.ErrorCode);
            Assert.Equal("directory did not answer", retry.ErrorMessage);
            Assert.True(retry.Retryable);

            ApiResult<string> final = ApiResult<string>.FailNoRetry("NotFound", "no such user");
            Assert.False(final.Success);
            Assert.Equal("NotFound", final.ErrorCode);
            Assert.False(final.Retryable);
        }

        [Fact]
        public void ToStringGivesDataOnSuccessErrorMessageOnFailureAndNullForNullData()
        {
            Assert.Equal("42", ApiResult<int>.Ok(42).ToString());
            Assert.Equal("no such user", ApiResult<int>.Fail("NotFound", "no such user").ToString());
            // Null data yields a null string, not an empty one.
            Assert.Null(ApiResult<string>.Ok(null).ToString());
        }

        [Fact]
        public void DirectoryUserInfoTravelsAsThePayload()
        {
            DateTime changed = new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            ApiResult<DirectoryUserInfo> result = ApiResult<DirectoryUserInfo>.Ok(
                new DirectoryUserInfo("jdoe", "Guest", "PendingAcceptance", changed, "jdoe@example.test"));

            Assert.True(result.Success);
            Assert.Equal("jdoe", result.Data.UserName);
            Assert.Equal("PendingAcceptance", result.Data.ExternalUserState);
            Assert.Equal(changed, result.Data.ExternalUserStateChangeDateTime);
            // The five-argument constructor does not take a principal name, so that field stays
            // null.
            Assert.Null(result.Data.UserPrincipalName);
        }
    }
}
