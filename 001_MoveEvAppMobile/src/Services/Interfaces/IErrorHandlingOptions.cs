using System;

namespace Move.EvApp.Mobile.Services.Interfaces
{
    /// <summary>
    /// What to do when an action fails, and where it failed.
    /// </summary>
    public interface IErrorHandlingOptions
    {
        Action NullReferenceExceptionHandling { get; }
        Action GenericExceptionHandling { get; }
        Action FinallyHandling { get; }
        string FinallyMessageKey { get; }
        string BreakingHierarchicClassName { get; }
        string BreakingMethodName { get; }
    }
}
