/*
 * Declares the delegate type for progress callbacks that take a long byte count.
 */
namespace HtmlVersion {
	public delegate void FtpProgress(long bytesread);
}
