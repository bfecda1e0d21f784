/*
 * Powers of two, so values combine with | without overlapping bits.
 */
namespace Metis.Domain.Entities;

[Flags]
public enum Permissions
{
    None = 0,
    ViewTodoLists = 1,
    ManageTodoLists = 2
}
