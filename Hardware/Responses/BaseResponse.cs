/*
 * Common response shape: a success flag and an error message text.
 */
namespace Hardware.Responses
{
    public class BaseResponse
    {
        public string errorMessage { get; set; }

        public bool isSucceed { get; set; }
    }
}
