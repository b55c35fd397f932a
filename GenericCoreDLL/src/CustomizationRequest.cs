/*
 * Seven-value result enum numbered by default, from CustomizationArgumentsNumberError 0 to Faield
 * 6.
 */
namespace GenericCoreDLL
{
    public enum CustomizationRequest
    {
        CustomizationArgumentsNumberError,
        CustomizationNameAlreadyExist,
        DoneSuccessfully,
        StandaredCustomizationIsReadOnly,
        CustomerNotFound,
        CustomizationAlreadyExists,
        Faield

    }
}
