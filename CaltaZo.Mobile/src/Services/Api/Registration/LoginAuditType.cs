/*
 * Labels recording which login or registration path a user took.
 */
namespace CaltaZo.Mobile.Services.Api.Registration
{
    public enum LoginAuditType
    {
        rsa_id_login,
        policy_login,
        outid_login,
        outid_reg_rsa_id,
        outid_reg_policy,
        outid_reg_initiate
    }
}
