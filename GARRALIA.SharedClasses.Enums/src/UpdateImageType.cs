/*
 * Enumerates kinds of update image, numbered implicitly from SOFTWARE as 0.
 */
namespace GARRALIA.SharedClasses.Enums
{
    public enum UpdateImageType
    {
        SOFTWARE,
        KERNEL,
        FPGA,
        FIRMWARE,
        WEBSERVICE,
        UBOOT,
        PROG,
        LIB,
        TAR,
        DB,
        SDTUP,
        /// <summary>
        /// Implicit value 11; inserting members above shifts it.
        /// </summary>
        UNKNOWN
    };
}
