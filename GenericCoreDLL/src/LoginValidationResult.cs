namespace GenericCoreDLL
{
    /// <summary>
    /// Respresent the Login validation result
    /// </summary>
    public enum LoginValidationResult
    {
        /// <summary>
        /// The outcome of a login check.
        /// </summary>
        Invalid,
        Valid
    }
}
