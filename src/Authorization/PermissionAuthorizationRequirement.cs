/*
 * Wraps the permission flags an authorization check must test against.
 */
using Metis.Domain.Entities;
using Microsoft.AspNetCore.Authorization;

namespace Metis.WebUI.Shared.Authorization;

public record PermissionAuthorizationRequirement(Permissions Permissions) : IAuthorizationRequirement;
