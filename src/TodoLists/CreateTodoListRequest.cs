namespace Metis.WebUI.Shared.TodoLists;

/// <summary>
/// The tests expect the validator to reject blank titles and titles over 240 characters.
/// </summary>
public record CreateTodoListRequest(string Title);
