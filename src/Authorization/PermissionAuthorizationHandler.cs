/*
 * Grants a permission requirement when the user's first "permissions" claim, read as an integer
 * bit mask, shares any flag with the required permissions.
 */
using System.Security.Claims;
using Metis.Domain.Entities;
using Microsoft.AspNetCore.Authorization;

namespace Metis.WebUI.Shared.Authorization;

public class PermissionAuthorizationHandler: AuthorizationHandler<PermissionAuthorizationRequirement>
{
    protected override Task HandleRequirementAsync(AuthorizationHandlerContext context, PermissionAuthorizationRequirement requirement)
    {
        var claim = context.User.FindFirst(c => c.Type == "permissions");
        // A missing or non-numeric claim returns without calling Succeed, so this handler leaves
        // the requirement unmet.
        if (claim is null) return Task.CompletedTask;

        if (!int.TryParse(claim.Value, out var claimVal)) return Task.CompletedTask;

        var permissions = (Permissions)claimVal;

        // One shared bit is enough: a claim of 5 against a requirement of 4 gives 5 & 4 = 4, which
        // is nonzero, so the requirement succeeds.
        if ((permissions & requirement.Permissions) == 0) return Task.CompletedTask;

        context.Succeed(requirement);

        return Task.CompletedTask;
    }
}
