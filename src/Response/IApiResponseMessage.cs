/*
 * Common read contract for every envelope: code, code name, message and a log string.
 */
using YAXLib;
using YAXLib.Attributes;

namespace Jalvavik.Api.Core.Response;

using Enums;

public interface IApiResponseMessage
{
	Enum ErrorCode { get; }

	string ErrorCodeStr => ErrorCode.ToString();

	string Message { get; }

	string AsString();

	/// <summary>
	/// The type pattern means a code from any other enum never counts as success.
	/// </summary>
	bool IsApiSuccess => ErrorCode is ResponseErrorCode {} responseErrorCode && responseErrorCode == ResponseErrorCode.Success;
}
