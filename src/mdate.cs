/*
 * Converts a Gregorian date to a tabular Hijri date through a day number. cal_to_jd turns the
 * Gregorian date into a Julian day number. JDToIslamic then splits the days past jdbenchmark into
 * 30-year cycles, years and months, and stores the leap flag in isleap. getHijriGregDate and
 * getHijriCalendar cache the result in hd, hm and hy, and IslamictoJD reverses the count.
 */
using System;

internal class mdate
{
	bool isleap;
	public int  d;
	public int  m;
	public int  y;
	public int  hd;
	public int  hm;
	public int  hy;

	/// <summary>
	/// Filled by getHijriCalendar: rows from 1 hold weeks, columns 1 to 7 hold weekdays; row 0 and
	/// column 0 are never written.
	/// </summary>
	private string [,] strmatrix = new string[7,8];
	string [] TheMonths	=	{
		"The Islamic Months",
		"Moharaam al-Haraam",
		"Safar al-Muzaffar",
		"Rabi al-Awwal",
		"Rabi al-Akhar",
		"Jumada al-Ula",
		"Jumada al-Akhar",
		"Rajab al-Asab",
		"Shaban al-Karim",
		"Shere Ramazan",
		"Shawwal al-Mukarram",
		"Zilqaddah al-Haraam",
		"Zilhijjah al-Haraam"
	};
		

	int [] leaps	=	{
		2,  5,  8,  10, 13, 16, 19,
		21,	24, 27, 29
	};	

	/// <summary>
	/// Entry k-1 is the number of days in the first k years of a cycle; the last entry equals
	/// numDaysInThirtyYears.
	/// </summary>
	int [] yearLookup = {
		354,		708,		1063,		1417,		1771,
		2126,		2480,		2834,		3189,		3543,
		3898,		4252,		4606,		4961,		5315,
                    5669,		6024,		6378,		6732,		7087,
                    7441,		7796,		8150,		8504,		8859,
                    9213,		9567,		9922,		10276,		10631
	};
	int jdbenchmark=1948085;
	int	align=1; 		// day of the week of 1st of hijri mmonth
	int numDaysInThirtyYears=10631;
	DateTime now = DateTime.Now;

	/// <summary>
	/// Constructor
	/// </summary>
	public mdate(int dd, int mm,int yy)
	{
        d = dd;
		m = mm;
		y = yy;
	}

	/// <summary>
	/// day of the year
	/// </summary>
	public  int DPUTY(int month, int date, int year)
	{
		int dpm;


		dpm = 0;

		// Month counts from zero here: month 0 adds no full months and month 1 adds January's 31.
		// For example, month 2, date 1 in 2000 gives 31+29+1 = 61.
		if(month>0)  dpm+=31;

		if( (month>1) && leapYear(year) )
			dpm+=29;
		else
			if(month>1)
			dpm+=28;

		if(month>2)  dpm+=31;
		if(month>3)  dpm+=30;
		if(month>4)  dpm+=31;
		if(month>5)  dpm+=30;
		if(month>6)  dpm+=31;
		if(month>7)  dpm+=31;
		if(month>8)  dpm+=30;
		if(month>9)  dpm+=31;
		if(month>10)  dpm+=30;
		
		dpm += date;

		return 365*year+GregLY(year)+dpm;
	}

	public  int GregLY(int Greg_Y)
	{
		int i, count;

		count = 0;

		for(i=849;i<Greg_Y;i++)
		{
			if( ((i%4==0)&&(i%100!=0)) || (i%400==0))
				count++;
		}

		return count;  
	}

	
	public  bool leapYear(int year)
	{
		// leap = 4 yrs  | = 100 | = 400
		if( ((year%4==0)&&(year%100!=0)) || (year%400==0))
			return true;
		else
			return false;
	}
		
	/// <summary>
	/// Inverse of JDToIslamic: day 25, month 9, year 1420 gives 24 + 236 + 3543 + 47×10631 +
	/// jdbenchmark = 2451545.
	/// </summary>
	public  int IslamictoJD(int month, int day, int year)
	{
		int jd=0;

		jd = jd + day - 1;
		
		jd += monthJD(month);  
		
		jd += (year%30 > 0 ? yearLookup[year%30-1] : 0);
		
		jd += (year/30)*numDaysInThirtyYears;
		jd += jdbenchmark;
		return jd;
	}

	public  int monthJD(int month) 
	{
		int jd=0;
		for (int i=1; i< month; i++)
		{
			jd += numDaysIn(i, false);
		}
		return jd;
	}

	public  int numDaysIn(int month, bool leap) 
	{
		// Odd months have 30 days and even months 29, but month 12 has 30 in a leap year.
		if (leap && month == 12)
		{
			return 30;
		}
  
		if (month % 2 == 1)
		{
			return 30;
		}
		 else
		{
			return 29;
		}
	} // end method numDaysIn


	public  int [] numYears(int hyoff) 
	{
		int prev = 0;
		int ret;
		for (ret=0; ret < 30; ret++)
		{
			// hyoff comes from numThirties and is below the last entry, so a match is always
			// found. For 3803, index 10 (3898) is first larger, giving year 10 and 3803 − 3543 =
			// 260 days.
			if (yearLookup[ret] > hyoff)
			{
				prev = (ret > 0 ? yearLookup[ret -1 ] : 0);
				int [] Ret = {ret, hyoff - prev};
                return Ret;
			}
		}
	
		int[] RetEnd = new int[2];
		return RetEnd;
	}

	public  int[] numMonths(int hmoff, bool isleap) 
	{
		int roff = hmoff;
		for (int ret=1; ret <= 12; ret++)
		{
			if (roff < numDaysIn(ret, isleap))
			{
				int [] Ret = {ret, roff};
                return Ret;
			}	 
			else
			{
				roff -= numDaysIn(ret, false);
			}
		}
		int[] RetEnd = new int[2];
		return RetEnd;
	}


	public  int[] JDToIslamic(int jd) 
	{
		// For 1 January 2000 (jd 2451545), hdLast is 503460. That is 47 cycles plus 3803 days,
		// which is year 1420 plus 260 days. 1420 mod 30 = 10 is in leaps, and numMonths maps 260
		// to month 9, offset 24, so day 25.
		int hdLast = jd - jdbenchmark;
		int[] tR= numThirties(hdLast);
        int thirties= tR[0]; 
		int hdtemp=tR[1];

		int[] tR2= numYears(hdtemp);
        int years=tR2[0];
		hdtemp  =tR2[1];

		int hyear = thirties*30 + years;
		isleap = Array.IndexOf(leaps, hyear%30) >= 0;
		
		int[] tR3= numMonths(hdtemp, isleap);
		hdtemp = tR3[1];
		int hmonth = tR3[0];
	
		int hday = hdtemp + 1;


		int[] retval = {hmonth, hday, hyear};

		
	
		return retval;
	}


	public  int[] numThirties(int  hjd) 
    {
		int numThirties = hjd / numDaysInThirtyYears;
		int remaining = hjd % numDaysInThirtyYears;
		int[] retval = {numThirties, remaining};
		return retval;
	}


	public  int cal_to_jd(string era, int y, int m, int d, int h, int mn, int s)
	{
		int jul=0;
		int l=0;
		int gamma;
		int alpha;
		int retval=0;

		try
		{

			if(y==0)
			{
				Console.WriteLine("There is no year 0 in the Julian system!");
				return 0;
			}

			if((y==1582)&&(m==10)&&(d>4)&&(d<15)&&(era=="CE"))
			{
				Console.WriteLine("The dates 5 through 14 October, 1582, do not exist in the Gregorian system!");
				return 0;
			}

			if(era=="BCE")
				y=-y+1;

			if(m>2)
			{
				jul=y;
				l=m+1;
			}

			else
			{
				jul=y-1;
				l=m+13;
			}

			// For 1 January 2000, m ≤ 2 gives jul = 1999 and l = 14, so 730134 + 428 + 1 + 1720995
			// = 2451558.
			double intermed=(Int32)(365.25*jul)+(Int32)(30.6001*l)+d+1720995;

			//Check for switch to Gregorian calendar
			double gregoriancal=15+31*(10+12*1582);

			// Dates from 15 October 1582 get the Gregorian correction; for 2000, gamma = 2 − 19 +
			// 4 = −13, giving 2451545.
			if((d+31*(m+12*y))>=gregoriancal)
			{
				alpha = jul/100;
				gamma=2-alpha+(alpha/4);
				intermed+=gamma;	
			}

			double frac = h/24;

			if(frac<0)
			{
				frac=frac+1;
				intermed=intermed-1;
			}

			double frac2 = frac+mn/1440;
			int jd =(int)(intermed+frac2);
			retval=jd;
			if((jd-retval)>0.5)
				retval++;
		}
	
		catch
		{	
			Console.WriteLine("Unknown exception caught");
		}

		return retval;
	}


	public  string getHijriGregDate()
	{
		string ourPartDate = "";
		int hr = now.Hour;
		int mn = now.Minute;
		int jd = cal_to_jd("CE", y, this.m, d, hr, mn, 0);
		int[] hd = JDToIslamic(jd);
		try
		{
			// Only the first call on an instance fills the fields. The local array hd hides the
			// field, hence this.hd.
			if ( (this.hm==0) && (this.hd==0) && (this.hy==0) )
			{
				hm = hd[0];
				this.hd = hd[1];
				this.hy = hd[2];
			}

		}
		catch
		{
		}
		// TheMonths[0] is a heading, so months 1 to 12 index their names directly.
		ourPartDate = "" + this.hd	 + " " + TheMonths[hm] + " " + this.hy;
		return ourPartDate;
	}

	public string[,] getHijriCalendar ()
	{
		string s = "";
		int hr = now.Hour;
		int mn = now.Minute;

		Console.WriteLine ("In HijriCal");
		int jd = cal_to_jd("CE", y, this.m, d, hr, mn, 0);
		int[] hd = JDToIslamic(jd);
		try
		{
			if ( (this.hm==0) && (this.hd==0) && (this.hy==0) )
			{
				hm = hd[0];
				this.hd = hd[1];
				this.hy = hd[2];
			}

		}
		catch
		{
		}
		int nd = numDaysIn(hm, isleap);
		int i = 1;
		int wd = 0;
		int firstJD = IslamictoJD(hm,1,this.hy);
		s="";
		s += "  S  M  T  W   T   F  S\n";
		int j=1;
		while (i <= nd)
		{
			if (i == 1)
			{
				// wd is the padding count 0 to 6, so day 1 lands in column wd+1, and later days
				// wrap to a new row after column 7. A 30-day month starting in column 7 ends in
				// row 6.
				wd = (firstJD + align) % 7;
				for (int z = 0; z < wd; z++)
				{
					s += "     ";
					strmatrix [j,wd] = "     ";
				}
				wd++;
			}

			s += " ";
			strmatrix [j,wd] = "" + i;

			if (i < 10)
			{
				s = s + "0" + i;
			}
			else
			{
				s = s + i;
			}

			  
			i++;
			wd++;

			if (wd > 7)
			{
				s += "\n";
				j++;
				wd = 1;
			}
		
		
		
		}
		return strmatrix;
	}
 }
