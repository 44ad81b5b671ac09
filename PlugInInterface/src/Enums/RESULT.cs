namespace PlugInInterface.Enums
{
	/// <summary>
	/// Common result paradigm used by Swyx
	/// </summary>
	public enum RESULT
	{
        /// <summary>
        /// Object was created successfully
        /// </summary>
        Created,
        /// <summary>
        /// Object already exists
        /// </summary>
        AlreadyExists,
        /// <summary>
        /// Object can not be created
        /// </summary>
        NotCreated,
        /// <summary>
        /// Objects state is OK
        /// </summary>
        OK,
        /// <summary>
        /// Objects state is not OK
        /// </summary>
        NotOK,
        /// <summary>
        /// Object creation responds size exceeded
        /// </summary>
        SizeExceeded,
        /// <summary>
        /// Object creation responds not allowed
        /// </summary>
        NotAllowed,
        /// <summary>
        /// Operation fails
        /// </summary>
        NotSuccessful,
        /// <summary>
        /// Object not found
        /// </summary>
        NotFound,
        /// <summary>
        /// Your QC queue is closed
        /// </summary>
        QueueClosed,
        /// <summary>
        /// Object is not initialized
        /// </summary>
        NotInitialized,
        /// <summary>
        /// Object was not used
        /// </summary>
        NotUsed,
        /// <summary>
        /// Object is not licensed
        /// </summary>
        NotLicensed,
        /// <summary>
        /// Object is initializing
        /// </summary>
        Initializing,
        /// <summary>
        /// Object is not logged on
        /// </summary>
        NotLoggedOn,
        /// <summary>
        /// Object is not yet logged on
        /// </summary>
        NotYetLoggedOn,
        /// <summary>
        /// Object error occurred
        /// </summary>
        Error,
        /// <summary>
        /// Object timeout
        /// </summary>
        Timeout,
        /// <summary>
        /// QC command is not implemented in your Swyx release
        /// </summary>
        NotImplemented,
        /// <summary>
        /// QC Server rejects your input because a parameter is missing
        /// </summary>
        MissingParameter,
        RegistrationNotAvailable,//Server rejects un-registration since no registration is available (use or login)
        /// <summary>
        /// Empty has no summary. All values are implicit: inserting a member before WrongParameter
        /// changes its number. Created is 0, so default(RESULT) or an unassigned result reads as
        /// Created, not OK or Error.
        /// </summary>
        Empty,
        /// <summary>
        /// Server rejects your input because a parameter is wrong
        /// </summary>
        WrongParameter
    }
}
