/*
 * Records which captcha step is pending; room joining sets GettingCaptchaPage before fetching the
 * page.
 */
namespace telvevik.pikabot
{
    internal enum CaptchaJobType
    {
        GettingCaptchaPage,
        GettingCaptchaImage,
        PostingCaptchaCode
    }
}
