/// <summary>
/// Account kinds numbered from 0; TYPE1 jumps to 11, ending at 20.
/// </summary>
public enum AccountType
{
	ANONYMOUS,//匿名用户
	REGISTERED,//注册
	SINA_WEIBO,//新浪
	QQ,
	QQ_WEIBO,
	ND91,
	WEIXIN,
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
