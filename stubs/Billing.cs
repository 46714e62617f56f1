/*
 * Stand-in for the billing plug-ins (the IAP wrapper and Google In-App Billing). They only record
 * what the game hands them: nothing is ever bought or paid here.
 */
public static class IAP
{
    public static string publicKey;

    public static void init(string key) { publicKey = key; }
}

public static class GoogleIAB
{
    public static bool autoVerifySignatures;

    public static void setAutoVerifySignatures(bool shouldVerify) { autoVerifySignatures = shouldVerify; }
}
