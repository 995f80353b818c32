//-----------------------------------------------------------------------------
/// <summary>
/// Defines enumeration for SW Load Control Commands
/// </summary>

namespace WellaVio
{
	/// <summary>
	/// Software load control modes.
	/// </summary>
    public enum eSwLoadControl
	{
		/// <summary>
		/// These are the only two load modes; PROGRAM is 0 and ERASE_ONLY is 2.
		/// </summary>
		SWLOAD_CTL_PROGRAM = 0x0000,
		SWLOAD_CTL_ERASE_ONLY = 0x0002
	};
}
