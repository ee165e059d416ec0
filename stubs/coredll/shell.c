/* Stand-in for the coredll.dll entries the desktop shell (012) calls: power status, on a Linux
   machine that has no such device. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* Windows CE's SYSTEM_POWER_STATUS_EX2; SYSTEM_POWER_STATUS_EX is its first part. */
struct power_status {
	unsigned char ACLineStatus, BatteryFlag, BatteryLifePercent, Reserved1;
	unsigned int BatteryLifeTime, BatteryFullLifeTime;
	unsigned char Reserved2, BackupBatteryFlag, BackupBatteryLifePercent, Reserved3;
	unsigned int BackupBatteryLifeTime, BackupBatteryFullLifeTime;
	unsigned int BatteryVoltage, BatteryCurrent, BatteryAverageCurrent, BatteryAverageInterval;
	unsigned int BatterymAHourConsumed, BatteryTemperature, BackupBatteryVoltage;
	unsigned char BatteryChemistry;
};

/* The machine's power supplies: /sys/class/power_supply, or the folder POWER_SUPPLY names. */
static int read_number(const char *name)
{
	char path[4096];
	const char *root = getenv("POWER_SUPPLY");
	snprintf(path, sizeof path, "%s/%s", root ? root : "/sys/class/power_supply", name);
	int n = -1;
	FILE *f = fopen(path, "r");
	if (f) {
		if (fscanf(f, "%d", &n) != 1)
			n = -1;
		fclose(f);
	}
	return n;
}

/* Charge flag: high, low, critical, or no battery (128). */
static unsigned char battery_flag(int percent)
{
	return percent < 0 ? 128 : percent > 66 ? 1 : percent > 33 ? 0 : 2;
}

/* The machine's battery (BAT0) and a second one (BAT1) as the backup battery; where one is
   missing, no battery (flag 128, percent unknown). */
static void fill_status(struct power_status *s, size_t size)
{
	struct power_status p;
	memset(&p, 0, sizeof p);
	int percent = read_number("BAT0/capacity");
	int backup = read_number("BAT1/capacity");
	int ac = read_number("AC/online");
	p.ACLineStatus = ac < 0 ? 255 : ac;
	p.BatteryFlag = battery_flag(percent);
	p.BatteryLifePercent = percent < 0 ? 255 : percent;
	p.BatteryLifeTime = p.BatteryFullLifeTime = 0xFFFFFFFF;
	p.BackupBatteryFlag = battery_flag(backup);
	p.BackupBatteryLifePercent = backup < 0 ? 255 : backup;
	p.BackupBatteryLifeTime = p.BackupBatteryFullLifeTime = 0xFFFFFFFF;
	memcpy(s, &p, size < sizeof p ? size : sizeof p);
}

int GetSystemPowerStatusEx(struct power_status *status, int update)
{
	fill_status(status, 24);
	return 1;
}

/* Returns the number of bytes filled. */
int GetSystemPowerStatusEx2(struct power_status *status, unsigned int len, int update)
{
	if (len > sizeof(struct power_status))
		len = sizeof(struct power_status);
	fill_status(status, len);
	return len;
}
