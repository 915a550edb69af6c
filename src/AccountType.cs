/// <summary>
/// Account kinds numbered 0 to 5, then TYPE1 to TYPE10 as 11 to 20.
/// </summary>
public enum AccountType
{
	ANONYMOUS,
	REGISTERED,
	SINA_WEIBO,
	QQ,
	QQ_WEIBO,
	ND91,
	TYPE1 = 11,
	TYPE2,
	TYPE3,
	TYPE4,
	TYPE5,
	TYPE6,
	TYPE7,
	TYPE8,
	TYPE9,
	TYPE10
}
