/*
 * File-based xunit program checking the permission handler and title validator at their boundary
 * inputs.
 */
#:project ../src/Metis.WebUI.Shared.csproj
#:package xunit.v3@3.2.2
using System.Security.Claims;
using Metis.Domain.Entities;
using Metis.WebUI.Shared.Authorization;
using Metis.WebUI.Shared.TodoLists;
using Microsoft.AspNetCore.Authorization;
using Xunit;

public class LibraryTests
{
    [Theory]
    [InlineData("2", true)]
    [InlineData("0", false)]
    [InlineData("x", false)]
    [InlineData(null, false)]
    public async Task PermissionsClaimSharingAFlagSucceeds(string? claim, bool succeeds)
    {
        // The requirement is 3 (both flags), so claim 2 shares a bit and is expected to pass,
        // while 0 shares none.
        var requirement = new PermissionAuthorizationRequirement(Permissions.ViewTodoLists | Permissions.ManageTodoLists);
        // A null claim leaves the identity with no permissions claim at all, a case apart from the
        // unparseable x.
        var user = new ClaimsPrincipal(new ClaimsIdentity(claim is null ? [] : [new Claim("permissions", claim)]));
        var context = new AuthorizationHandlerContext([requirement], user, null);
        await new PermissionAuthorizationHandler().HandleAsync(context);
        Assert.Equal(succeeds, context.HasSucceeded);
    }

    /// <summary>
    /// Length 240 is the inclusive limit, and three spaces fail for being blank rather than too
    /// long.
    /// </summary>
    [Theory]
    [InlineData('a', 240, true)]
    [InlineData('a', 241, false)]
    [InlineData(' ', 3, false)]
    public void TitleMustBeNonBlankAndAtMost240(char c, int length, bool valid) =>
        Assert.Equal(valid, new CreateTodoListRequestValidator().Validate(new CreateTodoListRequest(new string(c, length))).IsValid);
}
