/*
 * Hash algorithm choices with explicit short codes, where zero means none.
 */
namespace DataInterfaces.Enums {
	public enum HashMethod : short {
		none = 0,
		sha1 = 1,
		sha256 = 2,
		sha512 = 3,
		md5 = 10,
		ripmd160 = 100
	}
}
