/* Stands in for the desktop card reader's driver dcrf32.dll (built as libdcrf32.so), holding one card in
 * memory: a Mifare serial with 16 sectors x 4 blocks whose trailers keep each sector's keys (default
 * FFFFFFFFFFFF; access bits are not enforced), and a CPU card with the application BELTETEC.SYS.0000001
 * holding the 66-byte binary file 0016. EXTERNAL AUTHENTICATE is accepted when a challenge was taken and
 * its data is 8 bytes; the 3DES cryptogram is not checked. UPDATE BINARY needs that authentication. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define HANDLE 1
#define FILE_SIZE 66

static const uint8_t serial[4] = { 0x3C, 0x5A, 0x1E, 0x9D };
static const uint8_t phys_id[8] = { 0x3C, 0x5A, 0x1E, 0x9D, 0x20, 0x15, 0x08, 0x01 };
static const char pse_name[] = "1PAY.SYS.DDF01";
static const char app_name[] = "BELTETEC.SYS.0000001";

static uint8_t blocks[64][16];
static uint8_t loaded_keys[8][16][6];
static int auth_sector = -1;

/* name "未知姓名" (UTF-8), card ID 00000000, active date 20400101, two spaces, zero tail */
static uint8_t ef0016[FILE_SIZE] =
	"\xE6\x9C\xAA\xE7\x9F\xA5\xE5\xA7\x93\xE5\x90\x8D   " "00000000" "20400101" "  ";
static int selected; /* 0 none, 1 PSE, 2 application, 3 EF 0016 */
static int challenge_taken, authenticated;

static void init_card(void)
{
	static int done;
	if (done)
		return;
	done = 1;
	memcpy(blocks[0], serial, 4);
	blocks[0][4] = serial[0] ^ serial[1] ^ serial[2] ^ serial[3];
	blocks[0][5] = 0x08;
	blocks[0][6] = 0x04;
	for (int s = 0; s < 16; s++) {
		uint8_t *t = blocks[s * 4 + 3];
		memset(t, 0xFF, 16);
		t[6] = 0xFF; t[7] = 0x07; t[8] = 0x80; t[9] = 0x69;
	}
}

int dc_init(int port, int baud)
{
	init_card();
	return HANDLE;
}

int dc_exit(int icdev) { return icdev == HANDLE ? 0 : -1; }
int dc_beep(int icdev, int msec) { return icdev == HANDLE ? 0 : -1; }
int dc_halt(int icdev) { auth_sector = -1; return icdev == HANDLE ? 0 : -1; }

int dc_reset(int icdev, int msec)
{
	auth_sector = -1;
	selected = challenge_taken = authenticated = 0;
	return icdev == HANDLE ? 0 : -1;
}

int dc_card(int icdev, int mode, uint32_t *snr)
{
	if (icdev != HANDLE)
		return -1;
	auth_sector = -1;
	*snr = serial[0] | serial[1] << 8 | serial[2] << 16 | (uint32_t)serial[3] << 24;
	return 0;
}

static int hexval(char c)
{
	if (c >= '0' && c <= '9') return c - '0';
	if (c >= 'A' && c <= 'F') return c - 'A' + 10;
	if (c >= 'a' && c <= 'f') return c - 'a' + 10;
	return -1;
}

int dc_load_key_hex(int icdev, int mode, int secnr, const char *nkey)
{
	uint8_t key[6];
	if (icdev != HANDLE || mode < 0 || mode > 7 || secnr < 0 || secnr > 15 || strlen(nkey) < 12)
		return -1;
	for (int i = 0; i < 6; i++) {
		int h = hexval(nkey[2 * i]), l = hexval(nkey[2 * i + 1]);
		if (h < 0 || l < 0)
			return -1;
		key[i] = h << 4 | l;
	}
	memcpy(loaded_keys[mode][secnr], key, 6);
	return 0;
}

/* mode 0-3 checks key A, 4-7 key B, with the key loaded for that mode and sector */
int dc_authentication(int icdev, int mode, int secnr)
{
	if (icdev != HANDLE || mode < 0 || mode > 7 || secnr < 0 || secnr > 15)
		return -1;
	const uint8_t *trailer = blocks[secnr * 4 + 3];
	auth_sector = memcmp(loaded_keys[mode][secnr], mode < 4 ? trailer : trailer + 10, 6) == 0 ? secnr : -1;
	return auth_sector == secnr ? 0 : -1;
}

int dc_read(int icdev, int adr, uint8_t *sdata)
{
	if (icdev != HANDLE || adr < 0 || adr > 63 || adr / 4 != auth_sector)
		return -1;
	memcpy(sdata, blocks[adr], 16);
	if (adr % 4 == 3)
		memset(sdata, 0, 6); /* key A never reads back */
	return 0;
}

int dc_write(int icdev, int adr, const uint8_t *sdata)
{
	if (icdev != HANDLE || adr < 1 || adr > 63 || adr / 4 != auth_sector)
		return -1;
	memcpy(blocks[adr], sdata, 16);
	return 0;
}

int dc_cardAB(int icdev, uint8_t *rlen, uint8_t *rbuf, uint8_t *type)
{
	static const uint8_t ats[8] = { 0x10, 0x78, 0x80, 0x70, 0x02, 0x20, 0x90, 0x00 };
	if (icdev != HANDLE)
		return -1;
	memcpy(rbuf, ats, 8);
	memcpy(rbuf + 8, phys_id, 8);
	*rlen = 16;
	*type = 'A';
	selected = 0;
	challenge_taken = authenticated = 0;
	return 0;
}

static uint8_t sw(uint8_t *r, int n, uint8_t sw1, uint8_t sw2)
{
	r[n] = sw1;
	r[n + 1] = sw2;
	return n + 2;
}

static uint8_t apdu(const uint8_t *c, int len, uint8_t *r)
{
	int lc = len > 5 ? c[4] : 0, le = len == 5 ? c[4] : 0;
	int off = (c[2] & 0x7F) << 8 | c[3];
	if (len < 5 || (len > 5 && len != 5 + lc && len != 6 + lc))
		return sw(r, 0, 0x67, 0x00);
	if (c[0] != 0x00)
		return sw(r, 0, 0x6E, 0x00);
	switch (c[1]) {
	case 0xA4: /* SELECT */
		if (c[2] == 0x04) {
			int n = 0;
			if (lc == sizeof pse_name - 1 && memcmp(c + 5, pse_name, lc) == 0)
				selected = 1;
			else if (lc == sizeof app_name - 1 && memcmp(c + 5, app_name, lc) == 0)
				selected = 2;
			else
				return sw(r, 0, 0x6A, 0x82);
			authenticated = 0;
			r[n++] = 0x6F; r[n++] = lc + 2; r[n++] = 0x84; r[n++] = lc;
			memcpy(r + n, c + 5, lc);
			return sw(r, n + lc, 0x90, 0x00);
		}
		if (c[2] == 0x00 && lc == 2) {
			if (selected < 2 || c[5] != 0x00 || c[6] != 0x16)
				return sw(r, 0, 0x6A, 0x82);
			selected = 3;
			return sw(r, 0, 0x90, 0x00);
		}
		return sw(r, 0, 0x6A, 0x86);
	case 0xB0: /* READ BINARY */
		if (selected != 3)
			return sw(r, 0, 0x69, 0x86);
		if (le == 0)
			le = FILE_SIZE - off;
		if (off + le > FILE_SIZE)
			return sw(r, 0, 0x6B, 0x00);
		memcpy(r, ef0016 + off, le);
		return sw(r, le, 0x90, 0x00);
	case 0x84: /* GET CHALLENGE */
		if (le != 4 && le != 8)
			return sw(r, 0, 0x67, 0x00);
		for (int i = 0; i < le; i++)
			r[i] = rand() & 0xFF;
		challenge_taken = 1;
		return sw(r, le, 0x90, 0x00);
	case 0x82: /* EXTERNAL AUTHENTICATE */
		if (lc != 8)
			return sw(r, 0, 0x67, 0x00);
		if (!challenge_taken)
			return sw(r, 0, 0x69, 0x84);
		challenge_taken = 0;
		authenticated = 1;
		return sw(r, 0, 0x90, 0x00);
	case 0xD6: /* UPDATE BINARY */
		if (selected != 3)
			return sw(r, 0, 0x69, 0x86);
		if (!authenticated)
			return sw(r, 0, 0x69, 0x82);
		if (off + lc > FILE_SIZE)
			return sw(r, 0, 0x6B, 0x00);
		memcpy(ef0016 + off, c + 5, lc);
		return sw(r, 0, 0x90, 0x00);
	}
	return sw(r, 0, 0x6D, 0x00);
}

int dc_pro_commandlink(int icdev, uint8_t slen, const uint8_t *sbuff, uint8_t *rlen, uint8_t *rbuff, uint8_t tt, uint8_t fg)
{
	if (icdev != HANDLE) {
		*rlen = 0;
		return -1;
	}
	*rlen = apdu(sbuff, slen, rbuff);
	return 0;
}
