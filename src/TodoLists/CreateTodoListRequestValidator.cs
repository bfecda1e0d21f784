using FluentValidation;

namespace Metis.WebUI.Shared.TodoLists;

public class CreateTodoListRequestValidator : AbstractValidator<CreateTodoListRequest>
{
    public CreateTodoListRequestValidator()
    {
        // NotEmpty also rejects null and whitespace-only titles.
        RuleFor(v => v.Title)
            .NotEmpty()
            .MaximumLength(240);
    }
}
